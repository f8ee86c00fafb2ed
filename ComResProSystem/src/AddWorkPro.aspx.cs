/*
 * Saves a new WorkPro record from this form. FindControls gathers the field values, the session
 * user is added as AddUser, and the result becomes a Model.WorkPro that is written to the WorkPro
 * table. An alert reports the outcome, and the form is reset only when the save returns 0.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using BLL;
namespace ComResProSystem
{
    public partial class AddWorkPro : BasePage
    {
        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }

        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            Dictionary<string, string> Ht = FindControls(form1);
            Ht.Add("AddUser", Session["UserName"].ToString());
            object wk = bll.CreateObject(typeof(Model.WorkPro), Ht);
            if (bll.SaveObject(wk, "WorkPro") == 0)
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", "alert('添加成功！')", true);
                SetDefault(form1);
            }
            else
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", "alert('添加失败！')", true); 
            }
        }
    }
}
