/*
 * Shows one WorkPro record, chosen by the ID query value, in labels and a text box on the first
 * request. A missing or non-numeric ID is parsed as 0, and an unmatched ID leaves the controls
 * empty.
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
    public class ShowWorkPro : BasePage
    {
        protected HtmlForm form1;
        protected Label Lb_Theme;
        protected Label Lb_AddUser;
        protected Label Lb_AddTime;
        protected TextBox Tb_Contents;

        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int idValue;
                int.TryParse(Request.QueryString["ID"], out idValue);
                string id = idValue.ToString();
                // Only the four displayed columns are requested, so other Model.WorkPro properties
                // keep their defaults.
                List<object> LS_work = bll.SelectObject(typeof(Model.WorkPro), "WorkPro", "Theme,Contents,AddUser,AddTime", "ID=" + id);
                if (LS_work.Count == 0) return;
                Model.WorkPro W = (Model.WorkPro)LS_work[0];
                this.Lb_Theme.Text = HttpUtility.HtmlEncode(W.Theme);
                this.Lb_AddUser.Text = W.AddUser;
                this.Lb_AddTime.Text = W.AddTime;
                this.Tb_Contents.Text = W.Contents;
            }
        }
    }
}
