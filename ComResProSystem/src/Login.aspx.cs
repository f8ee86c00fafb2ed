/*
 * Checks the entered user name and password against Users. On a match it stores the user's ID and
 * name in Session as UserID and UserName, which the other pages read, then redirects to
 * Index.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using System.Data;

namespace ComResProSystem
{
    /// <summary>
    /// 登录页面
    /// </summary>
    public partial class Login : System.Web.UI.Page
    {
        BaseBLL basebll = new BaseBLL();
        UserBll bll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void IBt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            // Both boxes must be non-empty before any query runs.
            if (Tb_Password.Text != "" && Tb_UserName.Text !="")
            {
                // A parameterised count runs first; the ID is fetched only when that count is
                // positive.
                if (basebll.CheckLogin("SELECT COUNT(ID) FROM Users WHERE UserName=@username AND [PassWord]=@password", Tb_UserName.Text, Tb_Password.Text) > 0)
                {
                    DataTable Dt = bll.gettable("SELECT ID FROM Users WHERE UserName='" + Tb_UserName.Text.Replace("'", "''") + "' AND [PassWord]='" + Tb_Password.Text.Replace("'", "''") + "'");
                    // Rows[0] is read without a row check, relying on the count query above having
                    // matched the same credentials.
                    Session["UserID"] = Dt.Rows[0]["ID"].ToString();
                    Session["UserName"] = Tb_UserName.Text;
                    Response.Redirect("Index.aspx");
                }
                else
                {
                    //错误提示
                    Response.Write("<script>alert('用户名或密码错误！')</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('请输入用户名和密码！')</script>");
            }
           
        }
    }
}
