/*
 * Shows one mail to the session user, chosen by the ID query value. With type=in the mail is read
 * from the recipient side; otherwise it is read from the sender side. The user name goes in as
 * parameter @p0 and every query also matches it, so only mail the user received or sent is found.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using Model;

namespace ComResProSystem
{
    public class usermail : BasePage
    {
        protected HtmlForm form1;
        protected Label Lb_Type;
        protected Label Lb_Senduser;
        protected Label Lb_SendTime;
        protected Label Lb_Theme;
        protected TextBox Tb_MailContents;

        BaseBLL bll = new BaseBLL();
        UserBll usebll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int idValue;
                int.TryParse(Request.QueryString["ID"], out idValue);
                string id = idValue.ToString();
                // Any type value other than "in", including none, takes the sent-mail branch.
                if (Request.QueryString["type"] == "in")
                {
                    // The State=1 update runs before the read and uses the same ID and recipient
                    // filter, so it changes only the current user's own incoming row.
                    usebll.update("mail", "State=1", "ID=" + id + " and Recipients=@p0", Session["UserName"]);
                    Lb_Type.Text = "发件人:";
                    List<object> LS_Mail = bll.SelectObject(typeof(mail), "mail", "Theme,Senduser,MailContents,SendTime", "ID=" + id + " and Recipients=@p0", Session["UserName"]);
                    if (LS_Mail.Count == 0) return;
                    Model.mail Mail = (Model.mail)LS_Mail[0];
                    Lb_Senduser.Text = Mail.Senduser;
                    Lb_Theme.Text = Mail.Theme;
                    Lb_SendTime.Text = Mail.SendTime;
                    Tb_MailContents.Text = Mail.MailContents;
                }
                else
                {
                    Lb_Type.Text = "收件人:";
                    List<object> LS_Mail = bll.SelectObject(typeof(mail), "mail", "Theme,Recipients,MailContents,SendTime", "ID=" + id + " and Senduser=@p0", Session["UserName"]);
                    if (LS_Mail.Count == 0) return;
                    Model.mail Mail = (Model.mail)LS_Mail[0];
                    // The sent branch reuses Lb_Senduser to show the recipient; Lb_Type's text
                    // tells the two cases apart.
                    Lb_Senduser.Text = Mail.Recipients;
                    Lb_Theme.Text = Mail.Theme;
                    Lb_SendTime.Text = Mail.SendTime;
                    Tb_MailContents.Text = Mail.MailContents;
                }
            }
        }
    }
}
