/*
 * Searches users by department, position and exact user name, and lists ID, name, department and
 * position in a paged repeater. The two dropdowns are filled from distinct values in Users, with a
 * placeholder item appended and selected, which Condition() reads as no filter. Paging state sits
 * in the Lb_Now and Lb_Total labels. Each handler binds a page, writes Lb_Now and then calls
 * setEnable, which compares the labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using System.Collections.Generic;
using System.Data.SqlClient;
using Model;
namespace ComResProSystem
{
    public partial class UserSelect : BasePage
    {
        BaseBLL bll = new BaseBLL();
        ////人事的数据操作类
        UserBll usebll = new UserBll();
        /// <summary>
        /// The dropdowns are bound before BindUser because Condition() reads their selected text.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //*函数的作用为判断页面是否被显示，如果是则跳过判断如果不是则，执行其中判断操作 
            if (!IsPostBack)
            {
                //绑定部门下拉列表
                BindPart();
                //绑定职务下拉列表
                BindPos();
                //绑定数据显示
                BindUser(1);
                //显示页面信息
                PageCount(3);
                //页翻显示与效果设置
                setEnable();
            }
        }
        //部门下拉列表的绑定
        protected void BindPart()
        {

            DataTable dt = usebll.gettable("SELECT DISTINCT Part FROM Users");
            Dd_Part.DataSource = dt;
            Dd_Part.DataTextField = "Part";
            Dd_Part.DataValueField = "Part";
            Dd_Part.DataBind();
            //添加空数据
            Dd_Part.Items.Add(new ListItem("-请选择-", "-请选择-"));
            Dd_Part.SelectedValue = "-请选择-";

        }
        //职务下拉列表的绑定
        protected void BindPos()
        {

            DataTable dt = usebll.gettable("SELECT DISTINCT UserPos FROM Users");
            Dd_UserPos.DataSource = dt;
            Dd_UserPos.DataTextField = "UserPos";
            Dd_UserPos.DataValueField = "UserPos";
            Dd_UserPos.DataBind();
            //添加空数据
            Dd_UserPos.Items.Add(new ListItem("-请选择-", "-请选择-"));
            // This is the same placeholder as for departments, and Condition() compares against
            // this exact text.
            Dd_UserPos.SelectedValue = "-请选择-";


        }
        //查询按钮
        protected void Ibt_select_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //查询得到的结果将会显示第一页的数据
            BindUser(1);
            //获取页面信息
            PageCount(3);
            //页码状体设置
            setEnable();
           
        }
        //数据绑定
        protected void BindUser(int pageindex)
        {
            // Only these four columns are fetched; the 3 matches the figure PageCount passes to
            // SelPageCount.
            List<object> UserList = bll.SelectObjectByPage(typeof(Model.User), "Users", "ID,UserName,Part,UserPos", Condition(), pageindex, 3, "ID", "ID");
            Rp_User.DataSource = UserList;
            Rp_User.DataBind();

            // The paging bar is hidden when the page has no rows.
            if (UserList.Count > 0)
            {
                Div.Attributes.Add("style", "margin-right: 5%;");
            }
            else
             {
                 Div.Attributes.Add("style", "margin-right: 5%;display:none");
             }
        }
        public void PageCount(int Page)
        {
            //总页数
            Lb_Total.Text = bll.SelPageCount("Users", Condition(), Page).ToString();
            //当前页
            Lb_Now.Text = "1";
        }
        public void setEnable()
        {
            // On page 1 First and Previous are disabled, and when Lb_Now equals Lb_Total Next and
            // Last are disabled, so a single page disables all four.
            Ibt_Firsr.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Pre.Enabled = (Lb_Now.Text == "1" ? false : true);
            Ibt_Next.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
            Ibt_Last.Enabled = (Lb_Now.Text == Lb_Total.Text ? false : true);
        }
        //条件构造函数
        protected string Condition()
        {
            // With department Sales chosen and nothing else entered, the result is 1=1 and
            // Part='Sales'.
            string condition = "1=1";
            if (Dd_Part.Text != "-请选择-")
            {
                condition += " and Part='" + Dd_Part.Text.Replace("'", "''") + "'";
            }
            if (Dd_UserPos.Text != "-请选择-")   
            {
                condition += " and UserPos='" + Dd_UserPos.Text.Replace("'", "''") + "'";
            }
            if (Tb_UserName.Text != "")
            {
                // The user name must match exactly, not as a substring.
                condition += " and UserName='" + Tb_UserName.Text.Replace("'", "''") + "'";
            }
            return condition;
        }
        //页翻按钮事件
        //回到第一页
        protected void Ibt_Firsr_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // setEnable reads Lb_Now, so it runs after the label is written.
            BindUser(1);
            Lb_Now.Text = "1";
            setEnable();
        }
        //上一页
        protected void Ibt_Pre_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Relies on Previous being disabled on page 1; from page 2 it binds page 1.
            int pagenow = Convert.ToInt32(Lb_Now.Text) - 1;
            BindUser(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //下一页
        protected void Ibt_Next_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Relies on Next being disabled on the last page; from page 1 of 3 it binds page 2.
            int pagenow = Convert.ToInt32(Lb_Now.Text) + 1;
            BindUser(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //返回最后一页
        protected void Ibt_Last_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Binds the page number stored in Lb_Total.
            int pagenow = Convert.ToInt32(Lb_Total.Text);
            BindUser(pagenow);
            Lb_Now.Text = pagenow.ToString();
            setEnable();
        }
        //跳转页
        protected void Ibt_goto_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // An empty box does nothing and leaves the current page as it is.
            if (Tb_goto.Text != "")
            {
                // Non-numeric text parses as 0; only 1..total is bound, anything else just clears
                // the box.
                int pagenow;
                int.TryParse(Tb_goto.Text, out pagenow);
                int pagecount = Convert.ToInt32(Lb_Total.Text);
                // With a total of 4, an entry of 4 is bound, while 5 or 0 only clears the box.
                if (pagenow >= 1 && pagenow <= pagecount)
                {
                    BindUser(pagenow);
                    Lb_Now.Text = pagenow.ToString();
                    setEnable();
                    Tb_goto.Text = "";
                }
                else
                {
                    Tb_goto.Text = "";
                }
            }
        }
    }
}
