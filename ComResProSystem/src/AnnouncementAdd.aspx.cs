/*
 * Adds an announcement. Every load first streams a loading box with an animated bar to the
 * browser. The submit handler collects the form's values into an Announcement and saves it to the
 * Announcement table. These values include the HTML editor content and the session user as Author.
 * The FindControls and SetDefault overrides extend the BasePage versions, so the HTML editor's
 * Content is collected and cleared along with the other fields.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using BLL;
using Model;

namespace ComResProSystem
{
    /// <summary>
    /// 添加通告
    /// </summary>
    public partial class AnnouncementAdd : BasePage
    {
        private BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, so the loader markup is written each
            // time.
            init();
        }

        /// <summary>
        /// It writes through HttpContext.Current rather than the page instance, which lets it be
        /// static. The script, styles and loader div go out ahead of the page's rendered markup.
        /// </summary>
        public static void init() {
          System.Web.HttpContext.Current.Response.Write(" <script language=JavaScript type=text/javascript>");
          System.Web.HttpContext.Current.Response.Write("var t_id = setInterval(animate,20);");
          System.Web.HttpContext.Current.Response.Write("var pos=0;var dir=2;var len=0;");
          System.Web.HttpContext.Current.Response.Write("function animate(){");
          System.Web.HttpContext.Current.Response.Write("var elem = document.getElementById('progress');");
          System.Web.HttpContext.Current.Response.Write("if(elem != null) {");
          // Trace at 2 units per 20 ms tick: while pos is 0 the bar widens until len reaches 34,
          // then it slides right until pos passes 79. It then narrows while still moving until len
          // is 0, at which point pos resets to 0 and the cycle repeats.
          System.Web.HttpContext.Current.Response.Write("if (pos==0) len += dir;");
          System.Web.HttpContext.Current.Response.Write("if (len>32 || pos>79) pos += dir;");
          System.Web.HttpContext.Current.Response.Write("if (pos>79) len -= dir;");
          System.Web.HttpContext.Current.Response.Write(" if (pos>79 && len==0) pos=0;");
          System.Web.HttpContext.Current.Response.Write("elem.style.left = pos;");
          System.Web.HttpContext.Current.Response.Write("elem.style.width = len;");
          System.Web.HttpContext.Current.Response.Write("}}");
          // Calling remove_loading stops the interval and hides the whole loader_container box.
          System.Web.HttpContext.Current.Response.Write("function remove_loading() {");
          System.Web.HttpContext.Current.Response.Write(" this.clearInterval(t_id);");
          System.Web.HttpContext.Current.Response.Write("var targelem = document.getElementById('loader_container');");
          System.Web.HttpContext.Current.Response.Write("targelem.style.display='none';");
          System.Web.HttpContext.Current.Response.Write("targelem.style.visibility='hidden';");
          System.Web.HttpContext.Current.Response.Write("}");
          System.Web.HttpContext.Current.Response.Write("</script>");
          System.Web.HttpContext.Current.Response.Write("<style>");
          System.Web.HttpContext.Current.Response.Write("#loader_container {text-align:center; position:absolute; top:20%; width:100%; left: 0;}");
          System.Web.HttpContext.Current.Response.Write("#loader {font-family:Tahoma, Helvetica, sans; font-size:11.5px; color:#000000; background-color:#FFFFFF; padding:10px 0 16px 0; margin:0 auto; display:block; width:130px; border:1px solid #5a667b; text-align:left; z-index:2;}");
          System.Web.HttpContext.Current.Response.Write("#progress {height:5px; font-size:1px; width:1px; position:relative; top:1px; left:0px; background-color:#8894a8;}");
          System.Web.HttpContext.Current.Response.Write("#loader_bg {background-color:#e4e7eb; position:relative; top:8px; left:8px; height:7px; width:113px; font-size:1px;}");
          System.Web.HttpContext.Current.Response.Write("</style>");
          System.Web.HttpContext.Current.Response.Write("<div id=loader_container>");
          System.Web.HttpContext.Current.Response.Write("<div id=loader>");
          System.Web.HttpContext.Current.Response.Write("<div align=center>页面正在加载中 ...</div>");
          System.Web.HttpContext.Current.Response.Write("<div id=loader_bg><div id=progress> </div></div>");
          System.Web.HttpContext.Current.Response.Write("</div></div>");      
          // Flush sends the loader to the browser at once rather than waiting for the rest of the
          // page.
          System.Web.HttpContext.Current.Response.Flush();         
                                      
        }

        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            // The keys come from the FindControls override below, so they already include the
            // editor content and Author.
            Dictionary<string, string> Ht = FindControls(form1);
            object op = bll.CreateObject(typeof(Announcement), Ht);
            if (bll.SaveObject(op, "Announcement") == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('操作成功！')", true);
                SetDefault(form1);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('操作失败！')", true);
            }
        }
        protected override Dictionary<string, string> FindControls(Control ct)
        {
            Dictionary<string, string> Ht =  base.FindControls(ct);
            // Only direct children of ct are scanned, so an editor nested inside another container
            // is not picked up here.
            foreach (Control control in ct.Controls)
            {
                if (control is AjaxControlToolkit.HTMLEditor.Editor)
                {
                    AjaxControlToolkit.HTMLEditor.Editor htmlEditor = (AjaxControlToolkit.HTMLEditor.Editor)control;
                    // The key drops the first three characters of the control ID. For example,
                    // Ed_Contents (11 characters) gives Substring(3, 8) = Contents.
                    string StrID = htmlEditor.ID.Substring(3, htmlEditor.ID.Length - 3);
                    // Dictionary.Add throws if the key already exists, so the base collection must
                    // not hold the same name.
                    Ht.Add(StrID, htmlEditor.Content);
                }
            }
            // This requires Session["UserName"]; if it is missing, ToString on null throws before
            // anything is saved.
            Ht.Add("Author", Session["UserName"].ToString());
            return Ht;
        }
        protected override void SetDefault(Control Ct)
        {
            // The base reset runs first, then editors among the direct children are cleared
            // separately.
            base.SetDefault(Ct);
            foreach (Control control in Ct.Controls)
            {
                if (control is AjaxControlToolkit.HTMLEditor.Editor)
                {
                    AjaxControlToolkit.HTMLEditor.Editor htmlEditor = (AjaxControlToolkit.HTMLEditor.Editor)control;
                    htmlEditor.Content = string.Empty;
                }
            }
        }
    }
}
