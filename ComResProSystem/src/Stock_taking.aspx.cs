/*
 * Reports on stock in three modes picked from Dd_Type. One mode is a stocktake summary from
 * UserBll.Stocktaking; the other two list the ProIn receipts or the ProOut issues between two
 * dates. Any mode can be narrowed to one product from Dd_ProName. Each mode fills its own GridView
 * and hides the other two, so only one result grid is visible at a time. The date boxes are
 * disabled while the stocktake mode is selected, since that branch never reads them. Every filter
 * string is assembled here, with single quotes doubled, before it goes to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using Model;
using System.Data;

namespace ComResProSystem
{
    public class Stock_taking : BasePage
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList Dd_Type;
        protected DropDownList Dd_ProName;
        protected TextBox Tb_Begin;
        protected TextBox Tb_End;
        protected ImageButton Ibt_Submit;
        protected GridView Gv_Total;
        protected GridView Gv_ProIn;
        protected GridView Gv_ProOut;

        BaseBLL bll = new BaseBLL();
        UserBll ubll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The first load shows the unfiltered stocktake, with "1=1" serving as an
                // always-true condition.
                BindProName();
                DataTable dt = ubll.Stocktaking("1=1");
                this.Gv_Total.DataSource = dt;
                this.Gv_Total.DataBind();
                this.Gv_Total.Visible = true;
                this.Gv_ProOut.Visible = false;
                this.Gv_ProIn.Visible = false;
            }
        }

        public void BindProName()
        {
            List<object> LS_ProName = bll.SelectObject(typeof(ProIn), "ProIn", "DISTINCT  ProName", "1=1");
            this.Dd_ProName.DataSource = LS_ProName;
            this.Dd_ProName.DataTextField = "ProName";
            this.Dd_ProName.DataValueField = "ProName";
            this.Dd_ProName.DataBind();
            // Added after DataBind so that binding does not clear it. The placeholder "-请选择-"
            // doubles as the all-products choice in Ibt_Submit_Click.
            this.Dd_ProName.Items.Add(new ListItem("-请选择-", "-请选择-"));
            this.Dd_ProName.SelectedValue = "-请选择-";
        }

        protected void Dd_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Browsers do not post disabled inputs, so while "库存盘点" is chosen the date boxes send
            // no values.
            if (this.Dd_Type.Text == "库存盘点")
            {
                this.Tb_Begin.Enabled = false;
                this.Tb_End.Enabled = false;
            }
            else
            {
                this.Tb_Begin.Enabled = true;
                this.Tb_End.Enabled = true;
            }
        }
        protected void Ibt_Submit_Click(object sender, ImageClickEventArgs e)
        {
            // The three mode checks are separate ifs, not else-if, but Dd_Type.Text holds one
            // value, so at most one branch runs. Any other value leaves the grids as they were.
            if (this.Dd_Type.Text == "库存盘点")
            {
                if (this.Dd_ProName.Text != "-请选择-")
                {
                    // Doubling single quotes keeps the name inside the SQL literal: a product
                    // named A'B is sent as ProName='A''B'.
                    DataTable dt = ubll.Stocktaking("ProName='" + this.Dd_ProName.Text.Replace("'", "''") + "'");
                    this.Gv_Total.DataSource = dt;
                    this.Gv_Total.DataBind();
                    this.Gv_Total.Visible = true;
                    this.Gv_ProOut.Visible = false;
                    this.Gv_ProIn.Visible = false;
                }
                else
                {
                    DataTable dt = ubll.Stocktaking("1=1");
                    this.Gv_Total.DataSource = dt;
                    this.Gv_Total.DataBind();
                    this.Gv_Total.Visible = true;
                    this.Gv_ProOut.Visible = false;
                    this.Gv_ProIn.Visible = false;
                }
            }
            if (this.Dd_Type.Text == "入库记录")
            {
                if (this.Dd_ProName.Text == "-请选择-")
                {
                    // With the placeholder selected, receipts for every product are listed.
                    // BETWEEN includes both end values, and the dates go to SQL exactly as typed.
                    List<object> LS_ProIn = bll.SelectObject(typeof(ProIn), "ProIn", "ProName,ProCount,ProPerName,ProPerInName,ProInTime", "ProInTime BETWEEN '" + this.Tb_Begin.Text.Replace("'", "''") + "' AND '" + this.Tb_End.Text.Replace("'", "''") + "'");
                    this.Gv_ProIn.DataSource = LS_ProIn;
                    this.Gv_ProIn.DataBind();
                    this.Gv_Total.Visible = false;
                    this.Gv_ProOut.Visible = false;
                    this.Gv_ProIn.Visible = true;
                }
                else
                {
                    // Choosing a product appends "and ProName='...'", narrowing receipts to that
                    // product within the same date range.
                    List<object> LS_ProIn = bll.SelectObject(typeof(ProIn), "ProIn", "ProName,ProCount,ProPerName,ProPerInName,ProInTime", "ProInTime BETWEEN '" + this.Tb_Begin.Text.Replace("'", "''") + "' AND '" + this.Tb_End.Text.Replace("'", "''") + "' and ProName='" + this.Dd_ProName.Text.Replace("'", "''") + "'");
                    this.Gv_ProIn.DataSource = LS_ProIn;
                    this.Gv_ProIn.DataBind();
                    this.Gv_Total.Visible = false;
                    this.Gv_ProOut.Visible = false;
                    this.Gv_ProIn.Visible = true;
                }
            }
            if (this.Dd_Type.Text == "出库记录")
            {
                if (this.Dd_ProName.Text == "-请选择-")
                {
                    // Follows the receipt branch's pattern, but queries ProOut with its own
                    // columns and time field and shows Gv_ProOut.
                    List<object> LS_ProOut = bll.SelectObject(typeof(ProOut), "ProOut", "ProName,ProCount,PersonName,ProOutPreName,ProOutTime", "ProOutTime BETWEEN '" + this.Tb_Begin.Text.Replace("'", "''") + "' AND '" + this.Tb_End.Text.Replace("'", "''") + "'");
                    this.Gv_ProOut.DataSource = LS_ProOut;
                    this.Gv_ProOut.DataBind();
                    this.Gv_Total.Visible = false;
                    this.Gv_ProOut.Visible = true;
                    this.Gv_ProIn.Visible = false;
                }
                else
                {
                    List<object> LS_ProOut = bll.SelectObject(typeof(ProOut), "ProOut", "ProName,ProCount,PersonName,ProOutPreName,ProOutTime", "ProOutTime BETWEEN '" + this.Tb_Begin.Text.Replace("'", "''") + "' AND '" + this.Tb_End.Text.Replace("'", "''") + "' and ProName='" + this.Dd_ProName.Text.Replace("'", "''") + "'");
                    this.Gv_ProOut.DataSource = LS_ProOut;
                    this.Gv_ProOut.DataBind();
                    this.Gv_Total.Visible = false;
                    this.Gv_ProOut.Visible = true;
                    this.Gv_ProIn.Visible = false;
                }
            }
        }
    }
}
