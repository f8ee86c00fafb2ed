namespace ComResProSystem
{
    public partial class AnnouncementManagement
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox Tb_Author;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_Check;
        protected global::System.Web.UI.WebControls.TextBox Tb_Title;
        protected global::System.Web.UI.WebControls.TextBox Tb_Begin;
        protected global::System.Web.UI.WebControls.TextBox Tb_End;
        protected global::System.Web.UI.WebControls.ImageButton Ibt_select;
        protected global::System.Web.UI.WebControls.Repeater Rp_Announcement;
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
