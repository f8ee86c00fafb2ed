/*
 * Read-only view of one work summary. On the first load it takes ID from the query string and
 * fetches that row's theme, author, content and time from the WorkPlan table. The values are then
 * copied into the labels and the content box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using BLL;
using System.Collections.Generic;
using Model;

namespace ComResProSystem
{
    public class ShowWorkPlan : BasePage
    {
        protected HtmlForm form1;
        protected Label Lb_Theme;
        protected Label Lb_AddUser;
        protected Label Lb_AddTime;
        protected TextBox Tb_Contents;

        private BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
              //获取ID
                string Id=Request.QueryString["ID"];
                int id;
                // A missing or non-numeric ID leaves id at 0, so the query becomes ID=0. Only an
                // int ever reaches the condition.
                int.TryParse(Id, out id);
                List<object> lstl = bll.SelectObject(typeof(Model.WorkPlan), "WorkPlan", "Theme,AddUser,Contents,AddTime", "ID="+id);
                // When no row is found, the controls keep their markup defaults.
                if (lstl.Count == 0) return;
                Model.WorkPlan WorkPlan = (Model.WorkPlan)lstl[0];
                Lb_Theme.Text = HttpUtility.HtmlEncode(WorkPlan.Theme);
                Lb_AddUser.Text = WorkPlan.AddUser;
                Lb_AddTime.Text = WorkPlan.AddTime;
                // The content goes into a TextBox rather than a Label, so multi-line text keeps
                // its line breaks.
                Tb_Contents.Text = WorkPlan.Contents;
                
            }
        }
    }
}
