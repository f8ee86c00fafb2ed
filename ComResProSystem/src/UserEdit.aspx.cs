/*
 * Edits one user chosen by the ID query string. On the first request BindUser reads that row and
 * fills the boxes, dropdowns and sex buttons. On submit the form values, plus the dropdown and sex
 * values, become a Model.User that is written back to the same row. A 0 return alerts success and
 * closes the window, and Cancel closes it without saving.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
using System.Collections.Generic;
using System.Data.SqlClient;
using Model;
namespace ComResProSystem
{
    public partial class UserEdit : BasePage
    {
        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindUser();
            }
        }
        private void BindUser()
        {
            int id;
            // A missing or non-numeric ID parses to 0, giving the filter ID=0, and the filter text
            // stays numeric.
            int.TryParse(Request.QueryString["ID"], out id);
            string ID = id.ToString();
            //得到需要进行修改的数据
            List<object> obj = bll.SelectObject(typeof(Model.User),"Users","UserName,UserAge,UserBrith,UserPos,Part,UserTel,[PassWord],Sex,[Address]","ID="+ID );
            // No matching row leaves the form empty.
            if (obj.Count == 0) return;
            Model.User u = (Model.User)obj[0];
            //改变页面显示数据
            Tb_UserName.Text = u.UserName;
            Tb_UserAge.Text = u.UserAge;
            Tb_UserBrith.Text = u.UserBrith;
            Tb_UserTel.Text = u.UserTel;
            Tb_Address.Text = u.UserAddress;
            Dd_Part.Text = u.Part;
            Dd_UserPos.Text = u.UserPos;
            // Only the text True checks Man; anything else, empty included, checks Women.
            if (u.Sex=="True")
            {
                Rb_Man.Checked=true;
            }
            else
            {
                Rb_Women.Checked = true;
            }	

        }
        protected void Ibt_Cancel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
              ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "close", "window.close()", true);
        }
        protected void Ibt_Submit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            int id;
            int.TryParse(Request.QueryString["ID"], out id);
            string ID = id.ToString();
            Dictionary<string, string> user = FindControls(form1);
            // These keys are added by hand; Dictionary.Add throws if FindControls already returned
            // one of them.
            user.Add("UserPos", Dd_UserPos.Text);
            user.Add("Part", Dd_Part.Text);
            // Stored as 1 or 0, while BindUser reads it back expecting the text True.
            user.Add("Sex", Rb_Man.Checked ? "1" : "0");
            Object User = bll.CreateObject(typeof(Model.User), user);
            if (bll.UpdateObject(User, "Users", "ID=" + ID) == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "close", "alert('修改成功！');window.close()", true);
            }
        }
    }
}
