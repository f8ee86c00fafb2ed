/*
 * Loads one announcement into a title box and an HTML editor on the first request, and on submit
 * builds a Model.Announcement from the form and updates that row. The overridden FindControls adds
 * the editor's content to what BasePage.FindControls gathers, which is how CreateObject gets it.
 * Load and save parse the ID query value the same way, so both target the same row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;

namespace ComResProSystem
{
    public class AnnouncementEdit : BasePage
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected TextBox Tb_Title;
        protected AjaxControlToolkit.HTMLEditor.Editor Ed_Contents;
        protected ImageButton Ibt_Submit;
        protected ImageButton Ibt_Cancel;

        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request because rebinding on the submit postback
            // would overwrite the user's edits before Ibt_Submit_Click reads them.
            if (!IsPostBack)
            {
                BindAnnouncement();
              
            }
        }

       /// <summary>
        /// 绑定
       /// </summary>
        protected void BindAnnouncement()
        {
            int idValue;
            // A missing or non-numeric ID leaves idValue at 0, so the filter becomes "ID=0".
            int.TryParse(Request.QueryString["ID"], out idValue);
            string id = idValue.ToString();
            List<object> LS_Ann = bll.SelectObject(typeof(Model.Announcement), "Announcement", "Title,Contents", "ID=" + id);
            if (LS_Ann.Count == 0) return;
            this.Tb_Title.Text = ((Model.Announcement)LS_Ann[0]).Title;
            this.Ed_Contents.Content = ((Model.Announcement)LS_Ann[0]).Contents;
        }
        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            int idValue;
            int.TryParse(Request.QueryString["ID"], out idValue);
            string id = idValue.ToString();
            Dictionary<string, string> dic = FindControls(this.form1);
            object ob = bll.CreateObject(typeof(Model.Announcement), dic);
            // The page treats a return of 0 as success, and only then closes the dialog with
            // returnValue '1'.
            if (bll.UpdateObject(ob, "Announcement", "ID=" + id) == 0)
            {
                Response.Write("<script>alert('操作成功！');window.parent.returnValue='1';window.close();</script>");
            }
        }

        protected override Dictionary<string, string> FindControls(Control ct)
        {
            Dictionary<string, string> dic = base.FindControls(ct);
            foreach (Control c in ct.Controls)
            {
                if (c is AjaxControlToolkit.HTMLEditor.Editor)
                {
                    AjaxControlToolkit.HTMLEditor.Editor t = (AjaxControlToolkit.HTMLEditor.Editor)c;
                    // Drops the first three characters of the control ID, so "Ed_Contents" becomes
                    // the key "Contents"; Dictionary.Add throws if the base already produced that
                    // key.
                    string key = t.ID.Substring(3, c.ID.Length - 3);
                    dic.Add(key, t.Content);
                }
            }
            return dic;
        }
    }
}
