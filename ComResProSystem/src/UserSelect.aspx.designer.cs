namespace ComResProSystem
{
    public partial class UserSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.DropDownList Dd_Part;
        protected global::System.Web.UI.WebControls.DropDownList Dd_UserPos;
        protected global::System.Web.UI.WebControls.TextBox Tb_UserName;
        protected global::AjaxControlToolkit.AutoCompleteExtender AutoCompleteExtender1;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_select;
        protected global::System.Web.UI.WebControls.Repeater Rp_User;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div;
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
