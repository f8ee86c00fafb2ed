namespace ComResProSystem
{
    public partial class LeaveDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Lb_UserName;
        protected global::System.Web.UI.WebControls.Label Lb_UserPart;
        protected global::System.Web.UI.WebControls.Label Lb_UserPos;
        protected global::System.Web.UI.WebControls.Label Lb_ApplicationTime;
        protected global::System.Web.UI.WebControls.TextBox Tb_LeaveRea;
        protected global::System.Web.UI.WebControls.DropDownList Dd_Type;
        protected global::System.Web.UI.WebControls.TextBox Tb_Note;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_submit;
    }
}
