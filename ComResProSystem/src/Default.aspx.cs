/*
 * Start page for a signed-in user. It shows the session's user name on the first load, and it logs
 * out by abandoning the session and returning to Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ComResProSystem
{
    public class _Default : BasePage
    {
        protected HtmlForm form1;
        protected Label Lb_User;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The label is filled only on the first load and keeps its text across postbacks.
                Lb_User.Text = "当前操作人:" + Session["UserName"].ToString();
            }
        }
        protected void Lbt_cancel_Click(object sender, EventArgs e)
        {
            Session.Abandon();
            Response.Redirect("Login.aspx");
        }
    }
}
