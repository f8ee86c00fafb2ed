/*
 * Base class for the site's pages. Any request whose session has no UserName is sent to
 * Login.aspx. Derived pages also get two helpers: one reads the TextBox controls directly under a
 * container, and the other resets its TextBox and DropDownList controls.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ComResProSystem
{
    public class BasePage:Page
    {
        public BasePage()
        {
            // The handler is attached in the constructor, so every derived page gets the login
            // check without wiring it up itself.
            Load += new EventHandler(BasePage_Load);
        }

        protected void BasePage_Load(object sender, EventArgs e)
        {
            if (Session["UserName"] == null)
            {
                Response.Redirect("Login.aspx");
            }
        }

        protected virtual Dictionary<string, string> FindControls(Control ct)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Only the direct children of ct are examined, so boxes nested inside other containers
            // are skipped.
            foreach (Control con in ct.Controls)
            {
                if (con is TextBox)
                {
                    // The first three characters of the ID are dropped, so Tb_Theme becomes Theme.
                    // An ID shorter than three characters makes Substring throw, and two boxes
                    // with the same remainder make Add throw.
                    string key = con.ID.Substring(3, con.ID.Length - 3);
                    TextBox tb = (TextBox)con;
                    d.Add(key, tb.Text);
                }
            }
            return d;
        }

        protected virtual void SetDefault(Control Ct)
        {
            foreach (Control con in Ct.Controls)
            {
                if (con is TextBox)
                {
                    TextBox tb = (TextBox)con;
                    tb.Text = string.Empty;
                }
                if (con is DropDownList)
                {
                    DropDownList ddl = (DropDownList)con;
                    // Setting Text selects the list item whose value is this placeholder.
                    ddl.Text = "-请选择-";
                }
            }
        }

    }
}
