namespace ComResProSystem
{
    public partial class AnnouncementAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox Tb_Title;
        protected global::AjaxControlToolkit.HTMLEditor.Editor Ed_Contents;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Submit;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Cancel;
    }
}
