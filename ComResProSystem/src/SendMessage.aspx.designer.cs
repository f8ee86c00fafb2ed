namespace ComResProSystem
{
    public partial class SendMessage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox Tb_Recipients;
        protected global::System.Web.UI.WebControls.TextBox Tb_Theme;
        protected global::System.Web.UI.WebControls.TextBox Tb_MailContents;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Submit;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Cancel;
        protected global::System.Web.UI.WebControls.TreeView Tv_Person;
    }
}
