/*
 * Lists work plans from the WorkPro table, three per page, with a filter dropdown, page navigation
 * and bulk delete. Condition builds a WHERE clause from the dropdown choice and the session user,
 * and BindRpWorkpro binds the matching page to Rp_Pro. PageCount writes the total to Lb_Total and
 * sets Lb_Now to 1, and setEnable turns the four navigation buttons on or off from those two
 * labels. Because the labels keep their text across postbacks, they are the only record of the
 * current page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;
using System.Data.SqlClient;
using System.Collections.Generic;
using BLL;

namespace ComResProSystem
{
    public class WorkPro : BasePage
    {
        protected HtmlForm form1;
        protected LinkButton Lb_ProAdd;
        protected DropDownList Dd_ProType;
        protected ImageButton ImageButton1;
        protected Repeater Rp_Pro;
        protected HtmlGenericControl div;
        protected LinkButton Lb_Del;
        protected Label Lb_Total;
        protected Label Lb_Now;
        protected ImageButton Ibt_Firsr;
        protected ImageButton Ibt_Pre;
        protected ImageButton Ibt_Next;
        protected ImageButton Ibt_Last;
        protected TextBox Tb_goto;
        protected ImageButton Ibt_goto;

        private BaseBLL bll=new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
           if (!IsPostBack)
            {
                // The order matters: bind page 1, then store the total and reset Lb_Now, then read
                // both labels in setEnable.
                BindRpWorkpro(1);
                PageCount(3);
                setEnable();
            }
        }
        protected void Lb_ProAdd_Click(object sender, EventArgs e)
        {
            // The add page opens only on a Monday by the server's clock. Any other day gives an
            // alert and no redirect.
            if (DateTime.Now.DayOfWeek == DayOfWeek.Monday)
            {
                Response.Redirect("AddWorkPro.aspx");
            }
            else {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('请在周一填写工作计划!')", true);
            }
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // A fresh query always shows page 1 and recounts the pages.
            BindRpWorkpro(1);
            PageCount(3);
            setEnable();
        }
        /// <summary>
        /// 给Rp_Pro绑定
        /// </summary>
        protected void BindRpWorkpro(int pageindex)
        {
            // When Condition() is empty the repeater is cleared and the no-subordinates alert
            // shows. Each call to Condition() repeats its user lookups.
            if (Condition() != "")
            {
                // The 3 after pageindex must stay equal to the 3 passed to PageCount so that the
                // page total fits what is bound.
                List<object> lst = bll.SelectObjectByPage(typeof(Model.WorkPro), "WorkPro", "ID,Theme,AddUser,Contents,AddTime", Condition(), pageindex, 3, "ID", "ID");
                Rp_Pro.DataSource = lst;
                Rp_Pro.DataBind();
                // An empty page hides the wrapping div together with the pager inside it.
                if (lst.Count > 0)
                {
                    div.Attributes.Add("style", "width:80%;margin:0px auto;");
                }
                else
                {
                    div.Attributes.Add("style", "width:80%;margin:0px auto;display:none");
                }
            }
            else
            {
                Rp_Pro.DataSource = new List<object>();
                Rp_Pro.DataBind();
                div.Attributes.Add("style", "width:80%;margin:0px auto;display:none");
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('当前用户不存在下属!')", true);
            }
        }
        /// <summary>
        /// 计算总的页数
        /// </summary>
        public void PageCount(int Page)
        {
            // With an empty condition, Lb_Total and Lb_Now are left as they were.
            if (Condition() != "")
            {
                Lb_Total.Text = bll.SelPageCount("WorkPro", Condition(), Page).ToString();
                // The reset to page 1 matches the BindRpWorkpro(1) call that runs before every
                // PageCount call.
                Lb_Now.Text = "1";
            }

        }
        /// <summary>
        /// 根据选择的用户类型和当前登录人返回sql查询条件
        /// </summary>
        protected string Condition()
        {
            // An empty result means no filter could be built. Every caller checks for this and
            // shows nothing.
            string Sql = "";
            if (Dd_ProType.Text == "个人工作计划")
            {
                // The personal choice filters on the session user's own name, with any quote in it
                // doubled.
                Sql = "AddUser='" + Session["UserName"].ToString().Replace("'", "''") + "'";
            }
            if (Dd_ProType.Text == "下属工作计划")
            {
                //当前如果登录的是admin
                if (Session["UserName"].ToString() == "admin")
                {
                    // For admin, the subordinates are all users whose UserPos is 部门主管.
                    List<object> lst = bll.SelectObject(typeof(User), "Users", "UserName", "UserPos='部门主管'");
                    for (int i = 0; i < lst.Count; i++)
                    {
                        User user = (User)lst[i];
                        // Each name is added as a quoted item plus a comma. Names a and b give
                        // 'a','b', after trimming, and the clause becomes AddUser in ('a','b').
                        Sql += "'" + user.UserName.Replace("'", "''") + "',";
                    }
                    if (Sql != "")
                    {
                        Sql = Sql.Substring(0, Sql.Length - 1);
                        Sql = "AddUser in (" + Sql + ")";
                    }
                }
                else
                {
                    string userpos = "";
                    List<object> lstlogin = bll.SelectObject(typeof(User), "Users", "UserPos,Part", "UserName='" + Session["UserName"].ToString().Replace("'", "''") + "'");
                    // The first row for the session user name gives the position and department
                    // checked below.
                    User loginuser = (User)lstlogin[0];
                    userpos = loginuser.UserPos;
                    //1 如果当前登录的是部门主管
                    if (userpos == "部门主管")
                    {
                        //2 查询出属于当前登录人部门下的普通员工
                        List<object> lstusers = bll.SelectObject(typeof(User), "Users", "UserName", "Part='" + loginuser.Part.Replace("'", "''") + "' and UserPos='普通员工'");
                        //3 加入条件，如果当前登录的是admin,查询出所有的部门主管；如果登录的是部门主管，查询出其对应的部门的普通员工
                        for (int i = 0; i < lstusers.Count; i++)
                        {
                            // This builds the quoted list from the department's 普通员工 users. A user
                            // who is neither admin nor 部门主管 gets an empty Sql here.
                            User user = (User)lstusers[i];
                            Sql += "'" + user.UserName.Replace("'", "''") + "',";
                        }
                        if (Sql != "")
                        {
                            Sql = Sql.Substring(0, Sql.Length - 1);
                            Sql = "AddUser in (" + Sql + ")";
                        }
                    }
                }
            }
            return Sql;
            }
        /// <summary>
        /// Ibt设置前进后退按钮状态
        /// </summary>
        public void setEnable()
        {
            // Buttons are compared as text. With a total of 3, page 1 turns off First and Prev and
            // page 3 turns off Next and Last, while a single page turns off all four.
            Ibt_Firsr.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Pre.Enabled = Lb_Now.Text == "1" ? false : true;
            Ibt_Next.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
            Ibt_Last.Enabled = Lb_Now.Text == Lb_Total.Text ? false : true;
        }
        /// <summary>
        /// 第一页
        /// </summary>
        protected void Ibt_Firsr_Click(object sender, ImageClickEventArgs e)
        {
            BindRpWorkpro(1);
            // Lb_Now is set by hand because PageCount is not called here.
            Lb_Now.Text = "1";
            setEnable();
        }
        /// <summary>
        /// 上一页
        /// </summary>
        protected void Ibt_Pre_Click(object sender, ImageClickEventArgs e)
        {
            // Prev is off on page 1, so this moves back from page 2 or later. For example, Lb_Now
            // 2 binds page 1.
            int PageCount = Convert.ToInt32(Lb_Now.Text) - 1;//当前页
            BindRpWorkpro(PageCount);
            Lb_Now.Text = PageCount.ToString();
            setEnable();
        }
        /// <summary>
        /// 下一页
        /// </summary>
        protected void Ibt_Next_Click(object sender, ImageClickEventArgs e)
        {

            // Next is off on the last page. For example, Lb_Now 1 with a total of 3 binds page 2.
            int PageCount = Convert.ToInt32(Lb_Now.Text) + 1;//当前页
            BindRpWorkpro(PageCount);
            Lb_Now.Text = PageCount.ToString();
            setEnable();
        }
        /// <summary>
        /// 最后一页
        /// </summary>
        protected void Ibt_Last_Click(object sender, ImageClickEventArgs e)
        {
            // The last page number is the total stored by the most recent PageCount call.
            int PageCount = Convert.ToInt32(Lb_Total.Text);
            BindRpWorkpro(PageCount);
            Lb_Now.Text = PageCount.ToString();
            setEnable();
        }
        /// <summary>
        /// 转到
        /// </summary>
        protected void Ibt_goto_Click(object sender, ImageClickEventArgs e)
        {
            if (Tb_goto.Text != "")
            {
                int y;
                // Text that fails to parse leaves y at 0, which the range check rejects.
                int.TryParse(Tb_goto.Text, out y);//页面框中的数
                int count = Convert.ToInt32(Lb_Total.Text);//页面总数
                // With a total of 3, entries 1 to 3 are bound, while 0, 4 or non-numeric text only
                // clears the box.
                if (y >= 1 && y <= count) //转到的数字在合理范围内
                {
                    BindRpWorkpro(y);
                    Lb_Now.Text = y.ToString();
                    setEnable();
                    Tb_goto.Text = "";
                }
                else
                {
                    Tb_goto.Text = "";
                }
            }
        }

        protected void Lb_Del_Click(object sender, EventArgs e)
        {
            string ids = "";
            // Only the rows of the currently bound page are present in Rp_Pro.Items. Each row's
            // Ck_Check box marks it, and its Lb_ID label holds the row ID.
            foreach (RepeaterItem item in Rp_Pro.Items)
            {
                CheckBox cb = (CheckBox)item.FindControl("Ck_Check");
                if (cb.Checked)
                {
                    Label la = (Label)item.FindControl("Lb_ID");
                    ids += la.Text + ",";
                }
            }
            if (ids == "")
            {
                // With no box checked, the method leaves without deleting or alerting.
                return;
            }
            // For example, checked IDs 4 and 7 collect as 4,7, and removing the trailing comma
            // gives the clause ID in (4,7).
            ids = ids.Substring(0, ids.Length - 1);
            // DeleteObject returning 0 counts as success. The list is then rebound from page 1 and
            // recounted, since rows were removed.
            if (bll.DeleteObject("WorkPro","ID in ("+ids+")") == 0)
            {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('删除成功!')", true);
                BindRpWorkpro(1);
                PageCount(3);
                setEnable();
            }
            else {
                ClientScript.RegisterClientScriptBlock(GetType(), "alert", "alert('删除失败!')", true);
            }
        }
    }
}
