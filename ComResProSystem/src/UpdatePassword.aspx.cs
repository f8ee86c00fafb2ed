/*
 * Changes the logged-in user's password. First a lookup on Users checks the session user name and
 * old password. Then the row matching that name and old password receives the new value. On
 * success it alerts and sends the parent frame's parent to Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using System.Data;

namespace ComResProSystem
{
    public partial class UpdatePassword : BasePage
    {
        UserBll bll = new UserBll();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            // Single quotes are doubled because these values are spliced into SQL literals. The
            // same escaped name and old password are reused in the update condition.
            string userName = Session["UserName"].ToString().Replace("'", "''");
            string oldPassword = Tb_PassWord.Text.Replace("'", "''");
            DataTable Dt = bll.gettable("SELECT ID FROM Users WHERE UserName='" + userName + "' AND [PassWord]='" + oldPassword + "'");
            if (Dt.Rows.Count > 0)
            {
                // An update result of 0 is treated as success; any other value shows the failure
                // alert.
                if (bll.update("Users", "[PassWord]='" + Tb_New.Text.Replace("'", "''") + "'", "UserName='" + userName + "' AND [PassWord]='" + oldPassword + "'") == 0)
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", "alert('密码修改成功,请重新登录！');parent.parent.document.location='Login.aspx'", true); 
                }
                else
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", "alert('密码修改失败！')", true); 
                }
            }
            else
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "alert", "alert('请输入正确的密码！')", true); 
            }
        }
    }
}
