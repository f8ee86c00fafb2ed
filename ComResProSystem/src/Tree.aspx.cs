/*
 * Builds the session user's navigation tree from the Authority rows linked to that user in
 * UserPermissions, under a fixed root whose value is "0". AddChild recurses through one shared
 * DataView and re-filters it by ParentID for each node, so each row lands beneath the node whose
 * ID equals its ParentID.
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
    public class Tree : BasePage
    {
        protected HtmlForm form1;
        protected TreeView Tv_Per;

        UserBll bll = new UserBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string userid = Session["UserID"].ToString();
                DataTable dt = bll.gettable("SELECT ID,NodeText,NodeURL,NodeImage,ParentID FROM Authority WHERE ID IN(SELECT AuthorityID FROM UserPermissions where UserID='"+userid+"')");
                //绑定树形图
                DataView dv = dt.DefaultView;
                TreeNode root = new TreeNode();
                root.Text = "企业资源管理平台";
                root.Value = "0";
                this.Tv_Per.Nodes.Add(root);
                AddChild(dv, root);//生成树形结构
            }
        }
        protected void AddChild(DataView dv, TreeNode node)
        {
            // Each call resets the shared filter to its own node before looping. ParentID chains
            // must not loop back on themselves, or the recursion never ends.
            dv.RowFilter = "ParentID='" + node.Value + "'";
            foreach (DataRowView drv in dv)
            {
                TreeNode newnode = new TreeNode();
                newnode.Text = drv["NodeText"].ToString();
                newnode.Value = drv["ID"].ToString();
                //设置图片
                newnode.ImageUrl = drv["NodeImage"].ToString();
                // Direct children of the root get no link, while deeper nodes open NodeURL in the
                // frame named I2. For example, a row with ParentID 0 becomes an unlinked top node,
                // and a row whose ParentID is that node's ID gets the link.
                if (node.Value != "0")
                {
                    newnode.NavigateUrl = drv["NodeURL"].ToString();
                    newnode.Target = "I2";
                }
                newnode.Expanded = false;
                node.ChildNodes.Add(newnode);
                AddChild(dv, newnode);
            }
        }
    }
}
