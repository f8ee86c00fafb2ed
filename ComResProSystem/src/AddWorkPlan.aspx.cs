/*
 * Saves a new work summary from the form. On submit, the text boxes of form1 are gathered into a
 * field dictionary and the session's user name is added as AddUser. The business layer then builds
 * a Model.WorkPlan from the dictionary and stores it in the WorkPlan table, and an alert reports
 * the outcome.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using Model;
using System.Collections.Generic;

namespace ComResProSystem
{
    public class AddWorkPlan : BasePage
    {
        protected HtmlForm form1;
        protected TextBox Tb_Theme;
        protected TextBox Tb_Contents;
        protected ImageButton Ibt_Submit;
        protected ImageButton Ibt_Cancel;

        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            // Each key is the TextBox ID without its three-letter prefix, so Tb_Theme and
            // Tb_Contents become Theme and Contents.
            Dictionary<string, string> ds = FindControls(form1);
            // Add throws if a key already exists, so no form TextBox may have an ID ending in
            // AddUser after its prefix.
            ds.Add("AddUser", Session["UserName"].ToString());
            object obj = bll.CreateObject(typeof(Model.WorkPlan),ds);
            // The page treats a return of 0 from SaveObject as success, and only then are the
            // boxes cleared through SetDefault.
            if (bll.SaveObject(obj, "WorkPlan") == 0)
            {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('操作成功！')", true);
                SetDefault(form1);
            }
            else {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('操作失败！')", true);
            }
        }
    }
}
