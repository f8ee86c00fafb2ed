namespace ComResProSystem
{
    public partial class UserLeave
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList Dd_Part;
        protected global::System.Web.UI.WebControls.DropDownList Dd_UserPos;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_select;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl preup;
        protected global::System.Web.UI.WebControls.Label Lb_Total;
        protected global::System.Web.UI.WebControls.Label Lb_Now;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Firsr;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Pre;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Next;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Last;
        protected global::System.Web.UI.WebControls.TextBox Tb_goto;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_goto;
    }
}
