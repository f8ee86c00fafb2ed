/*
 * Person picker built as a two-level tree. On the first load, the distinct departments in
 * Users.Part fill the root nodes. Choosing a root loads that department's user names as its
 * children. Choosing a user hands the name back through window.parent.returnValue and closes the
 * window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BLL;
using System.Data;

namespace ComResProSystem
{
    public class SelectPerson : BasePage
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected TreeView TreeView1;

        UserBll bll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataTable dt = bll.gettable("SELECT DISTINCT  Part FROM Users");
                for (int i = 0; i < dt.Rows.Count;i++ )
                {
                    // Each node's text and value are both the department name, which is read back
                    // later as SelectedValue.
                    this.TreeView1.Nodes.Add(new TreeNode(dt.Rows[i]["Part"].ToString(),dt.Rows[i]["Part"].ToString()));
                }
            }
        }
        protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Depth 0 is a department node.
            if (this.TreeView1.SelectedNode.Depth == 0)
            {
                string part= TreeView1.SelectedValue;
               DataTable dt= bll.gettable("SELECT UserName FROM dbo.Users WHERE Part='"+part.Replace("'", "''")+"'");
               // Children are cleared before reloading, so selecting the same department again
               // does not duplicate names.
               TreeView1.SelectedNode.ChildNodes.Clear();
               foreach (DataRow dr in dt.Rows)
               {
                   TreeView1.SelectedNode.ChildNodes.Add(new TreeNode(dr["UserName"].ToString(),dr["UserName"].ToString()));
               }
            }
            // Depth 1 is a user node. The depth-0 branch above does not change the selected node's
            // depth, so a single selection runs only one of the two branches.
            if (this.TreeView1.SelectedNode.Depth == 1)
            {
                string str = TreeView1.SelectedValue;
                // The script is registered through ScriptManager so it also reaches the browser on
                // an UpdatePanel partial postback. JavaScriptStringEncode keeps the name a valid
                // JavaScript string.
                ScriptManager.RegisterClientScriptBlock(this.Page, GetType(), "close", "window.parent.returnValue='" + HttpUtility.JavaScriptStringEncode(str) + "';window.close();", true);
            }
        }

    }
}
