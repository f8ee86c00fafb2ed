/*
 * Index page code-behind; Page_Load is empty, so the page shows only its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLL;

namespace ComResProSystem
{
    public partial class Index : BasePage
    {
        BaseBLL bll = new BaseBLL();

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
