namespace ComResProSystem
{
    public partial class outbox
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox Tb_Recipients;
        protected global::AjaxControlToolkit.AutoCompleteExtender AutoCompleteExtender1;
        protected global::System.Web.UI.WebControls.TextBox Tb_SendTime;
        protected global::System.Web.UI.WebControls.ImageButton Tbt_Select;
        protected global::System.Web.UI.WebControls.Repeater Rp_mail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div;
        protected global::System.Web.UI.WebControls.LinkButton Lb_Del;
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
