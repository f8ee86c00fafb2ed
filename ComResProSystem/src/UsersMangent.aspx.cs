/*
 * Lists users in a paged grid filtered by the Dd_Part and Dd_UserPos selections, with first,
 * previous, next, last and go-to buttons. Paging state lives in two labels, Lb_Now for the current
 * page and Lb_Total for the page count. They persist across postbacks, and each handler reads them
 * back as numbers. Every fetch rebuilds the filter through Condition(), and every call passes 2
 * both as BindUsers' PageCount argument and to PageCount(), so the total matches the pages
 * fetched. setEnable runs after each move to disable the buttons that would leave the range.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Model;
using BLL;

namespace ComResProSystem
{
    public class UsersMangent : BasePage
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList Dd_Part;
        protected DropDownList Dd_UserPos;
        protected ImageButton Ibt_select;
        protected GridView Gv_User;
        protected HtmlGenericControl preup;
        protected Label Lb_Total;
        protected Label Lb_Now;
        protected ImageButton Ibt_Firsr;
        protected ImageButton Ibt_Pre;
        protected ImageButton Ibt_Next;
        protected ImageButton Ibt_Last;
        protected TextBox Tb_goto;
        protected ImageButton Ibt_goto;

        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", "1=1", 1, 2, "ID", "ID");
                PageCount(2);
                setEnable();
            }
        }

        public void BindUsers(Type t, string TableName, string Columns, string Condition, int PageIndex, int PageCount, string PK, string Order)
        {
            List<object> LS_member = bll.SelectObjectByPage(t, TableName, Columns, Condition, PageIndex, PageCount, PK, Order);
            this.Gv_User.DataSource = LS_member;
            this.Gv_User.DataBind();
            if (LS_member.Count > 0)
            {
                // The pager block preup is shown only when the page returned rows, so an empty
                // result hides it.
                this.preup.Attributes.Add("style", "display:block;margin-right:5%;");
            }
            else
            {
                this.preup.Attributes.Add("style", "display:none");
            }
        }
        protected void Ibt_select_Click(object sender, ImageClickEventArgs e)
        {
            BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), 1, 2, "ID", "ID");
            PageCount(2);
            setEnable();
        }

        public string Condition()
        {
            // Starting from "1=1" lets each chosen filter be appended with "and". For example,
            // Part "X" with no position chosen gives "1=1 and Part='X'", and leaving both
            // placeholders gives just "1=1".
            string str = "1=1";
            if (Dd_Part.Text != "-请选择-")
            {
                str = str + " and Part='" + Dd_Part.Text.Replace("'", "''") + "'";
            }
            if (Dd_UserPos.Text != "-请选择-")
            {
                str = str + " and UserPos='" + Dd_UserPos.Text.Replace("'", "''") + "'";
            }
            return str;
        }

        public void PageCount(int Page)
        {
            // This also resets to page 1, which fits its callers, since each of them fetches page
            // 1.
            this.Lb_Total.Text = bll.SelPageCount("Users", Condition(), Page).ToString();
            this.Lb_Now.Text = "1";
        }
        protected void Ibt_Firsr_Click(object sender, ImageClickEventArgs e)
        {
            BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), 1, 2, "ID", "ID");
            PageCount(2);
            setEnable();
        }
        protected void Ibt_Pre_Click(object sender, ImageClickEventArgs e)
        {
            // No lower bound is checked here. setEnable disables this button on page 1, which
            // keeps i at 1 or more.
            int i = Convert.ToInt32(this.Lb_Now.Text) - 1;
            BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), i, 2, "ID", "ID");
            this.Lb_Now.Text = i.ToString();
            setEnable();
        }
        protected void Ibt_Next_Click(object sender, ImageClickEventArgs e)
        {
            // The upper bound likewise relies on Next being disabled once Lb_Now equals Lb_Total.
            int i = Convert.ToInt32(this.Lb_Now.Text) + 1;
            BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), i, 2, "ID", "ID");
            this.Lb_Now.Text = i.ToString();
            setEnable();
        }
        protected void Ibt_Last_Click(object sender, ImageClickEventArgs e)
        {
            int i = Convert.ToInt32(this.Lb_Total.Text);
            BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), i, 2, "ID", "ID");
            this.Lb_Now.Text = i.ToString();
            setEnable();
        }
        public void setEnable()
        {
            // The comparisons are on label text. For example, with Lb_Now "3" and Lb_Total "3",
            // Next and Last are disabled while First and Previous stay enabled.
            this.Ibt_Firsr.Enabled = (this.Lb_Now.Text == "1" ? false : true);
            this.Ibt_Pre.Enabled = (this.Lb_Now.Text == "1" ? false : true);

            this.Ibt_Next.Enabled = (this.Lb_Now.Text == this.Lb_Total.Text ? false : true);
            this.Ibt_Last.Enabled = (this.Lb_Now.Text == this.Lb_Total.Text ? false : true);
        }
        protected void Ibt_goto_Click(object sender, ImageClickEventArgs e)
        {
            if (Tb_goto.Text != "")
            {
                int i;
                // Non-numeric input parses to 0 and fails the range check. With 5 pages, entering
                // "7" or "abc" only clears the box and leaves the page unchanged.
                int.TryParse(this.Tb_goto.Text, out i);
                int total = Convert.ToInt32(this.Lb_Total.Text);
                if (i >= 1 && i <= total)
                {
                    BindUsers(typeof(User), "Users", "ID,UserName,UserAge,UserPos,Part", Condition(), i, 2, "ID", "ID");
                    this.Lb_Now.Text = i.ToString();
                    setEnable();
                    this.Tb_goto.Text = "";
                }
                else
                {
                    this.Tb_goto.Text = "";
                }
            }
        }

        protected void Gv_User_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            string id = Gv_User.DataKeys[e.RowIndex].Value.ToString();
            // Editing happens in the UserEdit.aspx dialog for the row's data key. The grid is not
            // rebound here, so changes appear after the next fetch.
            ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", " var sReturn=window.showModalDialog('UserEdit.aspx?ID=" + id + "','window','dialogWidth:600px;dialogHeight:250px;help:0;scroll:1;status:no;');", true);


        }
        protected void Gv_User_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string id = Gv_User.DataKeys[e.RowIndex].Value.ToString();
            // A return of 0 counts as success. The select handler is then reused, since it ignores
            // its arguments, to rebind page 1 and recompute the total.
            if (bll.DeleteObject("Users", "ID=" + id) == 0)
            {
                ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", "alert('删除成功！')", true);
                Ibt_select_Click(null, null);
            }
        }
    }
}
