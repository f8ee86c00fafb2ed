/*
 * Shows the session user's sent mail three per page, optionally filtered by recipient and a
 * send-time lower bound, with label-based paging in Lb_Now and Lb_Total. Deleting marks the ticked
 * rows ReState=1 rather than removing them. Because Condition only accepts ReState=0, those rows
 * drop out after the rebind. The bll instance reads and counts, while ubll performs the update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;
using Model;

namespace ComResProSystem
{
    public partial class outbox : BasePage
    {
       BaseBLL bll = new BaseBLL();
       UserBll ubll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindEmail(1);
                PageCount(3);
                // PageCount sets Lb_Now and Lb_Total, which setEnable then compares.
                setEnable();
            }
        }

        protected void Tbt_Select_Click(object sender, ImageClickEventArgs e)
        {
            BindEmail(1);
            PageCount(3);
            setEnable();
        }

        protected void BindEmail(int pageindex)
        {
            List<Object> maillist = bll.SelectObjectByPage(typeof(Model.mail), "mail","ID,Theme,Recipients,MailContents,SendTime", Condition(), pageindex, 3, "ID", "ID");
            this.Rp_mail.DataSource = maillist;
            this.Rp_mail.DataBind();
            if (maillist.Count > 0)
            {
                div.Attributes.Add("style", "width:90%;margin:0px auto;");
            }
            else
            {
                div.Attributes.Add("style", "width:90%; display:none; margin:0px auto;");
            }
        }

        protected string Condition()
        {
            // Every query is limited to mail sent by the session user that has not been marked
            // deleted.
            string con = "Senduser='" + Session["UserName"].ToString().Replace("'", "''") + "' and ReState=0";
            if (Tb_Recipients.Text != "")
            {
                con = con + " and Recipients='" + Tb_Recipients.Text.Replace("'", "''") + "'";
            }
            if (Tb_SendTime.Text != "")
            {
                // SendTime is compared with the raw text, so only rows sent after that value are
                // kept.
                con = con + " and SendTime>'" + Tb_SendTime.Text.Replace("'", "''") + "'";
            }
            return con;
        }

        public void setEnable()
        {
            // Page 1 disables first and previous, and equal label texts for current and total
            // disable next and last.
            Ibt_Firsr.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Pre.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Next.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
            Ibt_Last.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
        }

        public void PageCount(int Page)
        {
            Lb_Total.Text = bll.SelPageCount("mail", Condition(), Page).ToString();
            Lb_Now.Text = "1";
        }

        protected void Ibt_Firsr_Click(object sender, ImageClickEventArgs e)
        {
            BindEmail(1);
            Lb_Now.Text = "1";
            setEnable();

        }
        protected void Ibt_Pre_Click(object sender, ImageClickEventArgs e)
        {
            // No lower bound is checked here; this relies on setEnable having disabled the button
            // on page 1.
            int index = Convert.ToInt32(Lb_Now.Text) - 1;
            BindEmail(index);
            Lb_Now.Text = index.ToString();
            setEnable();
        }

        protected void Ibt_Next_Click(object sender, ImageClickEventArgs e)
        {
            int index = Convert.ToInt32(Lb_Now.Text) + 1;
            BindEmail(index);
            Lb_Now.Text = index.ToString();
            setEnable();
        }

        protected void Ibt_Last_Click(object sender, ImageClickEventArgs e)
        {
            int LastIndex = Convert.ToInt32(Lb_Total.Text);
            BindEmail(LastIndex);
            Lb_Now.Text = LastIndex.ToString();
            setEnable();
        }

        protected void Ibt_goto_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Non-numeric text makes Convert.ToInt32 throw, and the catch turns that into
                // clearing the box. A number outside 1..total is cleared the same way, since now <
                // total + 1 equals now <= total.
                int now = Convert.ToInt32(Tb_goto.Text);
                if (now > 0 && now < Convert.ToInt32(Lb_Total.Text) + 1)
                {
                    BindEmail(now);
                    Lb_Now.Text = now.ToString();
                    setEnable();
                    Tb_goto.Text = "";
                }
                else
                {
                    Tb_goto.Text = "";
                }
            }
            catch { Tb_goto.Text = ""; }
        }

        protected void Lb_Del_Click(object sender, EventArgs e)
        {
            string IDs = "";
            foreach (RepeaterItem item in Rp_mail.Items)
            {
                CheckBox Ck_Check = (CheckBox)item.FindControl("Ck_Check");
                if (Ck_Check.Checked)
                {
                    Label Lb_ID = (Label)item.FindControl("Lb_ID");
                    IDs += Lb_ID.Text + ",";
                }
            }
            // If nothing is ticked, no update runs and no alert appears.
            if (IDs == "")
            {
                return;
            }
            // This drops the trailing comma. For example, ticked IDs 4 and 9 build "4,9,", which
            // becomes "4,9" and yields ID in(4,9).
            IDs = IDs.Substring(0, IDs.Length - 1);
            if (ubll.update("mail", "ReState=1", "ID in(" + IDs + ")") == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('删除成功！')", true);
                // After a deletion the list returns to page 1 with a recounted total.
                BindEmail(1);
                PageCount(3);
                setEnable();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('删除失败！')", true);
            }
        }

    }
}
