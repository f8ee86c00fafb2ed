/*
 * Edits one user's permissions, with the user taken from the ID query value. On first load every
 * Authority row is listed with a checkbox, ticked where the user already has a UserPermissions
 * row. On submit all of the user's rows are deleted, then one row is inserted for each ticked box.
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
    public partial class PermissionsEdit : BasePage
    {
        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Binding only on first load lets the repeater keep the user's checkbox changes
                // across the postback.
                BindPer();
            }
        }

        protected void BindPer()
        {
            string id = Request.QueryString["ID"];
            int userId;
            // A missing or non-numeric ID leaves userId at 0.
            int.TryParse(id, out userId);
            List<Object> Authlist = bll.SelectObject(typeof(Authority), "Authority", "ID,NodeText,NodeDes", "1=1");
            List<Object> UPerlist = bll.SelectObject(typeof(UserPermissions), "UserPermissions", "AuthorityID", " UserID="+userId+"");
            this.Rp_Permission.DataSource = Authlist;
            this.Rp_Permission.DataBind();
            if (UPerlist.Count > 0)
            {
                foreach (RepeaterItem item in Rp_Permission.Items)
                {
                    Label Lbl_Autho = (Label)item.FindControl("Lb_ID");
                    string AuthoID = Lbl_Autho.Text;
                    for (int i = 0; i < UPerlist.Count; i++)
                    {
                        UserPermissions Permission = (UserPermissions)UPerlist[i];
                        // IDs are compared as strings, so Lb_ID text and AuthorityID must be
                        // formatted identically; for example, "5" does not match "05".
                        if (AuthoID == Permission.AuthorityID)
                        {
                            CheckBox Ck_Permission = (CheckBox)item.FindControl("Ck_Check");
                            Ck_Permission.Checked = true;
                        }
                    }
                }
            }
        }

        protected void Itb_Submit_Click(object sender, ImageClickEventArgs e)
        {
            string id = Request.QueryString["ID"];
            int userId;
            int.TryParse(id, out userId);
            // Inserts happen only when the delete returns 0; otherwise the existing rows stay and
            // nothing is added.
            if (bll.DeleteObject("UserPermissions", "UserID="+userId+"") == 0)
            {
                foreach (RepeaterItem item in Rp_Permission.Items)
                {
                    CheckBox Ck_Check = (CheckBox)item.FindControl("Ck_Check");
                    if (Ck_Check.Checked)
                    {
                        Label Lbl_ID = (Label)item.FindControl("Lb_ID");
                        Dictionary<string, string> Autholi = new Dictionary<string, string>();
                        // Each new row pairs the user ID from the query string with the Authority
                        // ID shown in that repeater item.
                        Autholi.Add("UserID", userId.ToString());
                        Autholi.Add("AuthorityID", Lbl_ID.Text);
                        object objAuthor = bll.CreateObject(typeof(UserPermissions), Autholi);
                        bll.SaveObject(objAuthor, "UserPermissions");
                    }
                }
            }
        }
    }
}
