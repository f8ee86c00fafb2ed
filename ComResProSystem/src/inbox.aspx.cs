/*
 * Lists mail received by the session user that still has UserState 0 in a paged repeater,
 * optionally filtered by sender and by a send-time upper bound. Condition() always starts from
 * Session["UserName"], so every bind and count needs that entry set. Deleting sets UserState to 1
 * on the checked rows instead of removing them, so they drop out of the filter. It then reruns the
 * search to rebind page 1 and recount. Paging state sits in the Lb_Now and Lb_Total labels, which
 * setEnable compares after each move.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;

namespace ComResProSystem
{
    public partial class inbox : BasePage
    {
        BaseBLL bll = new BaseBLL();
        UserBll usebll = new UserBll();

        /// <summary>
        /// Only the first request binds; postbacks keep the rows and labels from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //*函数的作用为判断页面是否被显示，如果是则跳过判断如果不是则，执行其中判断操作 
            if (!IsPostBack)
            {

                //绑定数据显示
                Bindmail(1);
                //显示页面信息
                Pagetotal(3);
                //页翻显示与效果设置
                setEnable();
            }
        }
        //查询按钮的事件
        protected void Tbt_Select_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Any search restarts at page 1 and recounts with the new filter.
            Bindmail(1);
            Pagetotal(3);
            setEnable();
        }
        //邮件信息的绑定
        protected void Bindmail(int pageindex)
        {
            // The 3 here matches the figure Pagetotal passes to SelPageCount.
            List<Object> maillist = bll.SelectObjectByPage(typeof(Model.mail), "mail", "ID, Theme, MailContents, SendTime,Senduser,State", Condition(), pageindex, 3, "ID", "ID");
            Rp_mail.DataSource = maillist;
            Rp_mail.DataBind();
            //如果没有找到记录就将页码，与翻页效果隐藏
            if (maillist.Count > 0)
            {
                // The paging area is hidden when the page has no rows.
                div.Attributes.Add("style", "width:90%;margin:0px auto;");
            }
            else
            {
                div.Attributes.Add("style", "width:90%;margin:0px auto;display:none");
            }
        }
        //获取页数相关的信息
        protected void Pagetotal(int pagecount)
        {
            //总页数    
            Lb_Total.Text = bll.SelPageCount("mail", Condition(), pagecount).ToString();
            //当前页
            Lb_Now.Text = "1";
           
        }
        //条件构造函数
        protected string Condition()
        {
            // Quotes in the session name are doubled too; a null session entry throws here.
            string condition ="Recipients='"+Session["UserName"].ToString().Replace("'", "''")+"' and UserState=0";
            if (Tb_Senduser.Text != "")
            {
                condition += " and Senduser='" + Tb_Senduser.Text.Replace("'", "''") + "'";
            }
            if (Tb_SendTime.Text != "")
            {
                // Strictly earlier than the entered time, so mail sent at exactly that moment is
                // left out.
                condition += " and SendTime<'" + Tb_SendTime.Text.Replace("'", "''") + "'";
            }
            return condition;
        }
        public void setEnable()
        {
            Ibt_Firsr.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Pre.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Next.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
            Ibt_Last.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
        }
        //页控件的按钮事件
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            string str = "";
            foreach (RepeaterItem mail in Rp_mail.Items)
            {
               CheckBox box=(CheckBox)mail.FindControl("Ck_Check");
               if (box.Checked==true)
               {
                   Label lb = (Label)mail.FindControl("Lb_User");
                   str += lb.Text + ",";
               }
            }
        }

        protected void Lb_Del_Click(object sender, EventArgs e)
        {
            string str = "";
            foreach (RepeaterItem mail in Rp_mail.Items)
            {
                CheckBox box = (CheckBox)mail.FindControl("Ck_Check");
                if (box.Checked == true)
                {
                    // The Lb_User label's text is used as the mail ID in the IN list below.
                    Label lb = (Label)mail.FindControl("Lb_User");
                    str += lb.Text + ",";
                }
            }
            // With nothing checked there is no update and no rebind.
            if (str == "")
            {
                return;
            }
            // Drops the trailing comma, so 3,7, becomes 3,7 and the filter reads ID in(3,7).
            str = str.Substring(0, str.Length - 1);
             usebll.update("mail", "UserState=1", "ID in(" + str + ")");
             // The search handler never reads its arguments, so nulls are passed; the list returns
             // to page 1 with a fresh count.
             Tbt_Select_Click(null, null);
        }
 
        //回到第一页
        protected void Ibt_Firsr_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Bindmail(1);
            Lb_Now.Text = "1";
            setEnable();
        }
        //上一页
        protected void Ibt_Pre_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Relies on Previous being disabled on page 1.
            int pagenow = Convert.ToInt32(Lb_Now.Text) - 1;
            Bindmail(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //下一页
        protected void Ibt_Next_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            int pagenow = Convert.ToInt32(Lb_Now.Text) + 1;
            Bindmail(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //返回最后一页
        protected void Ibt_Last_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            int pagenow = Convert.ToInt32(Lb_Total.Text);
            Bindmail(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //跳转页
        protected void Ibt_goto_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // Empty or non-numeric text throws, and the catch only clears the box.
                int pagenow = Convert.ToInt32(Tb_goto.Text);
                // Accepts 1..total: with a total of 3, an entry of 4 is rejected because 4 >= 3+1.
                if (pagenow <= 0 || pagenow >= (Convert.ToInt32(Lb_Total.Text) + 1))
                {
                    Tb_goto.Text = "";
                }
                else
                {
                    Bindmail(pagenow);
                    Lb_Now.Text = pagenow.ToString();
                    setEnable();
                    Tb_goto.Text = "";
                }
            }
            catch
            {
                Tb_goto.Text = "";
            }
        }
    }
}
