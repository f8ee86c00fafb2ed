/*
 * Records a product issue. The product list is filled from the distinct names already in ProIn,
 * and the issuer field comes from the session user name. Submit builds a ProOut from the form and
 * saves it to ProOut. The FindControls override adds dropdown selections to what BasePage
 * collects, which is how the chosen product name reaches CreateObject. On success the product,
 * recipient and count are reset, while the issuer stays.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using Model;

namespace ComResProSystem
{
    public class ProductOut : BasePage
    {
        protected HtmlForm form1;
        protected DropDownList Dd_ProName;
        protected TextBox Tb_ProCount;
        protected TextBox Tb_PersonName;
        protected ImageButton Ibt_Check;
        protected TextBox Tb_ProOutPreName;
        protected ImageButton Ibt_Submit;

        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindProName();
                this.Tb_ProOutPreName.Text = Session["UserName"].ToString();
            }
        }
        public void BindProName()
        {
            List<object> LS_ProName = bll.SelectObject(typeof(ProIn), "ProIn", "DISTINCT  ProName", "1=1");
            this.Dd_ProName.DataSource = LS_ProName;
            this.Dd_ProName.DataTextField = "ProName";
            this.Dd_ProName.DataValueField = "ProName";
            this.Dd_ProName.DataBind();
            // The placeholder is added after DataBind because binding replaces the item list. It
            // therefore lands last, and it is selected so that no product starts chosen.
            this.Dd_ProName.Items.Add(new ListItem("-请选择-", "-请选择-"));
            this.Dd_ProName.SelectedValue = "-请选择-";
        }
        protected void Ibt_Check_Click(object sender, ImageClickEventArgs e)
        {
            // Uses the same picker as the receipt page, with a smaller dialog, and fills
            // Tb_PersonName.
            ScriptManager.RegisterStartupScript(this, this.Page.GetType(), "ajaxjs", " var sReturn=window.showModalDialog('SelectPerson.aspx','window','dialogWidth:100px;dialogHeight:150px;help:0;scroll:1;status:no;');document.getElementById('" + this.Tb_PersonName.UniqueID + "').value=sReturn;", true);
        }
        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            Dictionary<string, string> dic = FindControls(this.form1);
            object ob = bll.CreateObject(typeof(ProOut), dic);
            // As on the receipt page, a return of 0 means success.
            if (bll.SaveObject(ob, "ProOut") == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('操作成功')", true);
                this.Dd_ProName.SelectedValue = "-请选择-";
                this.Tb_PersonName.Text = "";
                this.Tb_ProCount.Text = "";
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alert", "alert('操作失败')", true);
            }
        }
        protected override Dictionary<string, string> FindControls(Control ct)
        {
            Dictionary<string, string> dic = base.FindControls(ct);
            foreach (Control c in ct.Controls)
            {
                if (c is DropDownList)
                {
                    DropDownList d = (DropDownList)c;
                    // Keys are the ID minus its first three characters, so "Dd_ProName" yields
                    // "ProName". Only direct children of the control passed in are checked.
                    string key = d.ID.Substring(3, c.ID.Length - 3);
                    dic.Add(key, d.Text);
                }
            }
            return dic;
        }
    }
}
