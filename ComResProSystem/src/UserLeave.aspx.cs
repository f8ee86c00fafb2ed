/*
 * Lists pending leave requests three per page, filtered by department and position dropdowns, with
 * first/previous/next/last/go-to paging. The current and total page numbers live in the Lb_Now and
 * Lb_Total labels, so each handler binds a page, writes Lb_Now and then calls setEnable. An audit
 * command opens LeaveDetail in a modal dialog. When the dialog returns '1', the current page is
 * replayed through the go-to button to refresh the list.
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
    public partial class UserLeave : BasePage
    {
        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindLeaveinfo(1);
                // The 3 here is the page size and must match the 3 passed in BindLeaveinfo.
                PageCount(3);
            }
        }

        public void PageCount(int Page)
        {
            Lb_Total.Text = bll.SelPageCount("Userleave", Condition(), Page).ToString();
            // This resets the current page to 1, so callers that show another page must set Lb_Now
            // after calling it.
            Lb_Now.Text = "1";
        }

        protected void Ibt_select_Click(object sender, ImageClickEventArgs e)
        {
            BindLeaveinfo(1);
            PageCount(3);
            setEnable();
        }

        public string Condition() 
        {
            // Rows are always limited to the application-state value shown. Each dropdown adds a
            // filter unless it still shows its placeholder text.
            string con = "Applicationstate='申请离职'";
            if(Dd_Part.Text!="-请选择-")
            {
            con += " and UserPart='"+Dd_Part.Text.Replace("'", "''")+"'";
            }
            if (Dd_UserPos.Text != "-请选择-")
            {
                con += " and UserPos='" + Dd_UserPos.Text.Replace("'", "''") + "'";
            }
            return con;
        }

        public void BindLeaveinfo(int pageindex) 
        {
            // Fetches page pageindex with a page size of 3, ordered by ID; the pager block is
            // hidden when the page is empty.
            List<Object> leavelist = bll.SelectObjectByPage(typeof(Model.UserLeave), "Userleave", "*", Condition(), pageindex, 3, "ID", "ID");
            this.Repeater1.DataSource = leavelist;
            this.Repeater1.DataBind();
            if(leavelist.Count>0)
            {
            preup.Attributes.Add("style","display:block;margin-right:5%;");
            }
            else
            {
            preup.Attributes.Add("style","display:none");               
            }
        }

        public void setEnable()
        {
            // The labels are compared as text: page 1 disables first and previous, and equal
            // current and total pages disables next and last.
            Ibt_Firsr.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Pre.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Next.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
            Ibt_Last.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
        }

        protected void Ibt_Firsr_Click(object sender, ImageClickEventArgs e)
        {
            int index = 1;
            BindLeaveinfo(index);
            Lb_Now.Text = index.ToString();
            setEnable();

        }
        protected void Ibt_Pre_Click(object sender, ImageClickEventArgs e)
        {
            // No lower bound is checked here; setEnable disabling this button on page 1 is what
            // keeps index from reaching 0.
            int index = Convert.ToInt32(Lb_Now.Text) - 1;
            BindLeaveinfo(index);
            Lb_Now.Text = index.ToString();
            setEnable();
        }

        protected void Ibt_Next_Click(object sender, ImageClickEventArgs e)
        {
            int index = Convert.ToInt32(Lb_Now.Text) + 1;
            BindLeaveinfo(index);
            Lb_Now.Text = index.ToString();
            setEnable();
        }
        protected void Ibt_Last_Click(object sender, ImageClickEventArgs e)
        {
            int index = Convert.ToInt32(Lb_Total.Text);
            BindLeaveinfo(index);
            Lb_Now.Text = index.ToString();
            setEnable();
        }

        protected void Ibt_goto_Click(object sender, ImageClickEventArgs e)
        {
            if (Tb_goto.Text != "")
            {
                int now;
                // A non-numeric entry parses to 0 and fails the range check, so the box is simply
                // cleared.
                int.TryParse(Tb_goto.Text, out now);
                int total = Convert.ToInt32(Lb_Total.Text);
                if (now >= 1 && now <= total)
                {
                    BindLeaveinfo(now);
                    // PageCount recomputes the total after a possible change and resets Lb_Now,
                    // which the next line then overwrites.
                    PageCount(3);
                    Lb_Now.Text = now.ToString();
                    setEnable();
                    Tb_goto.Text = "";
                }
                else
                {
                    Tb_goto.Text = "";
                }
            }

        }

        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Aduit")
            {
                string nowpage = Lb_Now.Text;
                // CommandArgument has the form ID@UserID; for example, "12@7" gives ID 12 and
                // UserID 7.
                string ID = e.CommandArgument.ToString().Split('@')[0];
                string UserID = e.CommandArgument.ToString().Split('@')[1];
                // When the dialog returns '1', the script puts the current page into Tb_goto and
                // clicks Ibt_goto. That rebinds the same page and recounts the total.
                ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs",
                 " var sReturn=window.showModalDialog('LeaveDetail.aspx?ID=" + ID + "&&UserID="+UserID+"','window',"+
                 "'dialogWidth:600px;dialogHeight:560px;help:0;scroll:1;status:no;');if(sReturn=='1')"+
                 "{document.getElementById('" + Tb_goto.UniqueID + "').value="+nowpage+";document.getElementById('" + Ibt_goto.UniqueID + "').click();}",
                 true);
            }
        }
    }
}
