/*
 * Lists announcements in a paged repeater, filtered by author, title and a release-time range, and
 * lets each row be edited in a dialog or deleted. Condition() rebuilds the filter from the text
 * boxes on every call, so the page count and each page bind read the boxes' current values. Paging
 * state is kept only in the Lb_Now and Lb_Total labels. Each handler binds a page, writes Lb_Now
 * and then calls setEnable, which compares the two labels and so must come last.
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
    public partial class AnnouncementManagement : BasePage
    {
        BaseBLL bll = new BaseBLL();
        /// <summary>
        /// Binds only on the initial request; later postbacks keep the labels' text and the
        /// repeater rows from view state until a handler rebinds.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //*函数的作用为判断页面是否被显示，如果是则跳过判断如果不是则，执行其中判断操作 
            if (!IsPostBack)
            {
                //绑定通知公告数据
                BindAnnouncementinfo(1);
                //显示页面信息
                PageCount(3);
                //页翻显示与效果设置
                setEnable();
            }
        }
        //选人的时间
        protected void Ibt_Check_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Opens SelectPerson.aspx modally and writes whatever it returns into the author box,
            // replacing its text.
            ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", " var sReturn=window.showModalDialog('SelectPerson.aspx','window','dialogWidth:180px;dialogHeight:300px;help:0;scroll:1;status:no;');document.getElementById('" + Tb_Author.UniqueID + "').value=sReturn;", true);
        }
        //条件构造
        protected string Condition()
        {
            // Starts from 1=1 so each optional clause can be appended with a leading and; with
            // author a and title b the result is 1=1 and Author='a' and Title like '%b%'.
            string condition = "1=1";
            if (Tb_Author.Text != "")
            {
                // Doubling single quotes keeps the value inside its literal, so a'b becomes
                // 'a''b'; the author must match exactly.
                condition += " and Author='" + Tb_Author.Text.Replace("'", "''") + "'";
            }
            if (Tb_Title.Text != "")
            {
                // The surrounding % wildcards make the title a substring match.
                condition += " and Title like '%" + Tb_Title.Text.Replace("'", "''") + "%'";
            }
            // The range is added only when both ends are filled; one date alone filters nothing.
            if (Tb_Begin.Text != "" && Tb_End.Text != "")
            {
                // BETWEEN includes both end values.
                condition += " and ReleaseTime between '" + Tb_Begin.Text.Replace("'", "''") + "' and '" + Tb_End.Text.Replace("'", "''") + "'";
            }
            return condition;
        }
        //查询按钮点击事件
        protected void Ibt_select_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //查询得到的结果将会显示第一页的数据
            BindAnnouncementinfo(1);
            //获取页面信息
            PageCount(3);
            //页码状体设置
            setEnable();
        }
        //绑定数据
        public void BindAnnouncementinfo(int pageindex)
        {
            // Binds page pageindex of the rows matching Condition(); the 3 here is the same figure
            // PageCount and the delete handler give SelPageCount, so keep them equal when changing
            // it.
            List<Object> announcementlist = bll.SelectObjectByPage(typeof(Model.Announcement), "Announcement", "*", Condition(), pageindex, 3, "ID", "ID");
            Rp_Announcement.DataSource = announcementlist;
            Rp_Announcement.DataBind();

            // The paging bar is hidden when the requested page has no rows, for example after a
            // search with no matches.
            if (announcementlist.Count > 0)
            {
                preup.Attributes.Add("style", "display:block;margin-right:5%;");
            }
            else
            {
                preup.Attributes.Add("style", "display:none");
            }
        }
        //绑定页数信息
        public void setEnable()
        {
            // On page 1 First and Previous are disabled, and when Lb_Now equals Lb_Total Next and
            // Last are disabled, so a single page disables all four; the test compares label text.
            Ibt_Firsr.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Pre.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Next.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
            Ibt_Last.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
        }
        //页数的设置
        public void PageCount(int Page)
        {
            //总页数
            Lb_Total.Text = bll.SelPageCount("Announcement", Condition(), Page).ToString();
            //当前页
            Lb_Now.Text = "1";
        }
        //回到第一页
        protected void Ibt_Firsr_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // The bind does not read Lb_Now but setEnable does, so the label is written before it.
            BindAnnouncementinfo(1);
            Lb_Now.Text = "1";
            setEnable();
        }
        //上一页
        protected void Ibt_Pre_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // There is no lower bound check; this relies on Previous being disabled on page 1.
            // From page 3 it binds page 2.
            int pagenow = Convert.ToInt32(Lb_Now.Text) - 1;
            BindAnnouncementinfo(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //下一页
        protected void Ibt_Next_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Relies on Next being disabled on the last page; from page 2 of 4 it binds page 3.
            int pagenow = Convert.ToInt32(Lb_Now.Text) + 1;
            BindAnnouncementinfo(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //返回最后一页
        protected void Ibt_Last_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Jumps to the stored total, e.g. page 4 when Lb_Total reads 4.
            int pagenow = Convert.ToInt32(Lb_Total.Text);
            BindAnnouncementinfo(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //跳转页
        protected void Ibt_goto_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // Empty, non-numeric or out-of-range text throws here, and the catch only clears
                // the box.
                int pagenow = Convert.ToInt32(Tb_goto.Text);
                // Accepts 1..total: with a total of 5, 6 is rejected since 6 >= 5+1, while 5 is
                // bound.
                if (pagenow <= 0 || pagenow >= (Convert.ToInt32(Lb_Total.Text) + 1))
                {
                    Tb_goto.Text = "";
                }
                else
                {
                    BindAnnouncementinfo(pagenow);
                    Lb_Now.Text = pagenow.ToString();
                    setEnable();
                    // The box is cleared after a successful jump too.
                    Tb_goto.Text = "";
                }
            }
            catch
            {
                Tb_goto.Text = "";
            }
        }
        //处理内容
        protected void Rp_Announcement_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            //当响应事件的时候
            //修改
            if (e.CommandName == "DoAduit")
            {
                string ID = e.CommandArgument.ToString();
                // The current page is captured so the dialog's script can reload it after editing.
                string recordNow = Lb_Now.Text;
                // When AnnouncementEdit.aspx returns '1', the script puts the captured page into
                // the go-to box and clicks Go, posting back into Ibt_goto_Click to rebind that
                // page; any other return leaves the list unchanged.
                ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", " var sReturn=window.showModalDialog('AnnouncementEdit.aspx?ID=" + ID + "','window','dialogWidth:600px;dialogHeight:560px;help:0;scroll:1;status:no;');" +
                    "if(sReturn=='1'){document.getElementById('" + Tb_goto.UniqueID + "').value=" + recordNow + ";document.getElementById('" + Ibt_goto.UniqueID + "').click();}", true);
            }
            //删除
            if (e.CommandName == "DoDelete")
            {
                string ID = e.CommandArgument.ToString();
                string recordNow = Lb_Now.Text;
                // A return of 0 means the delete succeeded; only then is the total counted again and
                // the current page, or the last one left, rebound.
                if (bll.DeleteObject("Announcement", "ID=" + ID) == 0)
                {
                    // Recounted after the delete and floored at 1, so the label never reads 0 and
                    // page 1 stays inside the jump range.
                    Lb_Total.Text = Math.Max(1, bll.SelPageCount("Announcement", Condition(), 3)).ToString();
                    // Stays on the current page unless it no longer exists: deleting the only row
                    // on page 3 of 3 gives a total of 2, and Min(3, 2) rebinds page 2.
                    Tb_goto.Text = Math.Min(Convert.ToInt32(recordNow), Convert.ToInt32(Lb_Total.Text)).ToString();
                    // The handler never reads its arguments; the current page goes through the
                    // same 1..total range check.
                    Ibt_goto_Click(null, null);
                }

            }
        }
    }
}
