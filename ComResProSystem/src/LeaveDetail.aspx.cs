/*
 * Shows one leave request, looked up by the ID query value, in read-only labels. A user holding
 * the UserLeave.aspx authority can approve it. On success the page alerts, sets the dialog's
 * return value to '1' and closes, and UserLeave uses that value to refresh its list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Model;
using BLL;

namespace ComResProSystem
{
    public partial class LeaveDetail : BasePage
    {
        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindUserLeave();
            }
            
        }
        public void BindUserLeave()
        {
            string ID = Request.QueryString["ID"];
            int leaveId;
            // TryParse leaves leaveId at 0 for a missing or non-numeric ID, so the query then asks
            // for ID=0.
            int.TryParse(ID, out leaveId);
            List<Object> userleavelist = bll.SelectObject(typeof(Model.UserLeave),"UserLeave","*", "ID="+leaveId);
            // When no row matches, every label stays empty.
            if (userleavelist.Count == 0) return;
            Model.UserLeave user = (Model.UserLeave)userleavelist[0];
            Lb_UserName.Text= user.UserName;
            Lb_UserPart.Text = user.UserPart;
            Lb_UserPos.Text = user.UserPos;
            Lb_ApplicationTime.Text = user.ApplicationTime;
            Tb_LeaveRea.Text = user.LeaveRea;

        }

        protected void Ibt_submit_Click(object sender, ImageClickEventArgs e)
        {
            //只有拥有“离职审核”(UserLeave.aspx)权限的用户才能审批
            if (Dd_Type.Text == "同意离职" && bll.SelectObject(typeof(Model.UserPermissions), "UserPermissions", "ID",
                "UserID=@p0 AND AuthorityID IN (SELECT ID FROM Authority WHERE NodeURL='UserLeave.aspx')", Session["UserID"]).Count > 0)
            {
                // Convert.ToInt32 returns 0 for a missing value but throws on non-numeric text.
                int id = Convert.ToInt32(Request.QueryString["ID"]);
                int UserID = Convert.ToInt32(Request.QueryString["UserID"]);

                // A non-zero result leaves the dialog open with no message.
                if (bll.AuditUserLeave(id, UserID) ==0)
                {
                    Response.Write("<script>alert('操作成功！');window.parent.returnValue='1';window.close();</script>");
                }

            }
        }
    }
}
