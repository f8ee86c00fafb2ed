/*
 * Records a product receipt. The receiver field is prefilled from the session user name, and a
 * button opens a person picker that writes its choice into Tb_ProPerName. Submit turns the form
 * fields into a Model.ProIn and saves it to ProIn. On success the entry fields are cleared for the
 * next entry, but the receiver name is kept.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;


namespace ComResProSystem
{
    public class ProductIn : BasePage
    {
        protected HtmlForm form1;
        protected TextBox Tb_ProName;
        protected TextBox Tb_ProStyle;
        protected TextBox Tb_ProCount;
        protected TextBox Tb_ProPrice;
        protected TextBox Tb_ProPerName;
        protected ImageButton Ibt_Check;
        protected TextBox Tb_ProPerInName;
        protected ImageButton Ibt_Submit;

        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Requires Session["UserName"] to be set; a missing value makes ToString throw.
                this.Tb_ProPerInName.Text = Session["UserName"].ToString();
            }
        }
        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            Dictionary<string, string> dic = FindControls(this.form1);
            object ob = bll.CreateObject(typeof(Model.ProIn), dic);
            // A return of 0 is taken as success.
            if (bll.SaveObject(ob, "ProIn") == 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('操作成功！');", true);
                this.Tb_ProCount.Text = "";
                this.Tb_ProName.Text = "";
                this.Tb_ProStyle.Text = "";
                this.Tb_ProPrice.Text = "";
                this.Tb_ProPerName.Text = "";
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('操作失败！');", true);
            }
        }
        protected void Ibt_Check_Click(object sender, ImageClickEventArgs e)
        {
            // The startup script runs after the postback renders. It blocks on the modal
            // SelectPerson.aspx dialog and copies whatever the dialog returns into the element
            // whose id is Tb_ProPerName's UniqueID.
            ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", " var sReturn=window.showModalDialog('SelectPerson.aspx','window','dialogWidth:180px;dialogHeight:300px;help:0;scroll:1;status:no;');document.getElementById('" + this.Tb_ProPerName.UniqueID + "').value=sReturn;", true);
        }
    }
}
