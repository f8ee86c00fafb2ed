/*
 * Files a resignation request for the signed-in user. It loads the user's name, position and
 * department by the session UserID and combines them with the typed reason and a fixed state
 * value. The result is saved as a Model.UserLeave row in the UserLeave table.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using Model;
using System.Data.SqlClient;

namespace ComResProSystem
{
    public class LeaveApp : BasePage
    {
        protected HtmlForm form1;
        protected TextBox Tb_LeaveRea;
        protected ImageButton ImageButton1;

        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The user is looked up by the numeric ID held in the session, and only the three
            // columns that are copied into the request are read.
            List<object> lst = bll.SelectObject(typeof(User), "Users", "UserName,UserPos,Part","ID="+Session["UserID"].ToString());
            // The first row found for the session UserID supplies the user fields copied below.
            User u= (User)lst[0];
            Dictionary<string, string> ds=new Dictionary<string,string>();
            ds.Add("UserID", Session["UserID"].ToString());
            ds.Add("LeaveRea", Tb_LeaveRea.Text);
            // Every new request gets the fixed state 申请离职.
            ds.Add("Applicationstate", "申请离职");
            ds.Add("UserName", u.UserName);
            ds.Add("UserPos", u.UserPos);
            ds.Add("UserPart", u.Part);
            object obj=bll.CreateObject(typeof(Model.UserLeave), ds);
            // A return of 0 from SaveObject counts as success, and the reason box is cleared only
            // in that case.
            if (bll.SaveObject(obj,"UserLeave") == 0)
            {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('申请成功！')", true);
                Tb_LeaveRea.Text = "";
            }
            else {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('申请失败！')", true);
            }
        }
    }
}
