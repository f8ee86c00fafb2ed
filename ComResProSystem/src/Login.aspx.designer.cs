namespace ComResProSystem
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox Tb_UserName;
        protected global::System.Web.UI.WebControls.TextBox Tb_Password;
        protected global::System.Web.UI.WebControls.ImageButton IBt_Submit;
    }
}
