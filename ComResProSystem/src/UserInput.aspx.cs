/*
 * Adds a user from the form: the values from form1, plus position, department and a 1/0 sex flag,
 * become a Model.User saved to Users. A 0 return alerts success and resets the form with
 * SetDefault. Any other return alerts failure and keeps the entered values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace ComResProSystem
{
    public partial class UserInput : BasePage
    {
        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
         
        }
       
        //数据提交按钮
        protected void Ibt_Submit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {

            Dictionary<string, string> user = FindControls(form1);
            // Dictionary.Add throws if FindControls already supplied this key or either of the two
            // after it.
            user.Add("UserPos", Dd_UserPos.Text);
            user.Add("Part", Dd_Part.Text);
            user.Add("Sex",Rb_Man.Checked?"1":"0");
            Object User = bll.CreateObject(typeof(Model.User), user);
            if (bll.SaveObject(User, "Users") == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert","alert('数据添加成功！')", true);
                SetDefault(form1);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('数据添加失败！')", true);
            }
        }
    }
}
