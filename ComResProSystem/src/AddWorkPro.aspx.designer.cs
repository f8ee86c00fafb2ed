namespace ComResProSystem
{
    public partial class AddWorkPro
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox Tb_Theme;
        protected global::System.Web.UI.WebControls.TextBox Tb_Contents;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Submit;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Cancel;
    }
}
