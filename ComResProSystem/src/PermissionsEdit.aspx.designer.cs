namespace ComResProSystem
{
    public partial class PermissionsEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater Rp_Permission;
        protected global::System.Web.UI.WebControls.ImageButton Itb_Submit;
    }
}
