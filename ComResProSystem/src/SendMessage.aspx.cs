/*
 * Sends an internal message to users picked from a department tree. The tree roots are the
 * distinct departments in Users. Selecting a root loads that department's user names as children,
 * and selecting a child appends its name and a ';' to the recipients box. On submit the box is
 * split on ';' and one mail record is saved for each non-empty name. All records share the theme,
 * the body and the session's UserName as sender, and the three fields are cleared afterwards.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLL;
namespace ComResProSystem
{
    public partial class SendMessage : BasePage
    {
    /// <summary>
    /// 声明人事类 
    /// </summary>
        UserBll userbll = new UserBll();
        //声明消息类
        BaseBLL bll = new BaseBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Roots are added only on the first request; afterwards the tree keeps its nodes
                // through view state.
                BindTvPerson();
            }
        }
        //加载treeview的数据
        protected void Tv_Person_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (Tv_Person.SelectedNode.Depth == 0)
            {
                string part = Tv_Person.SelectedValue;
                DataTable dt = userbll.gettable("SELECT UserName FROM dbo.Users WHERE Part='" + part.Replace("'", "''") + "'");
                //先将孩子遍历出来
                TreeNode tnode = Tv_Person.SelectedNode;
                // Cleared first so that selecting the same department again does not list its
                // users twice.
                tnode.ChildNodes.Clear();
      
                //循环点中的数据作为父结点
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //把查询出来的数据添加进里边孩子里边
                    tnode.ChildNodes.Add(new TreeNode(dt.Rows[i]["UserName"].ToString(), dt.Rows[i]["UserName"].ToString()));
                }
            }
            // Depth 1 is a user under a department; picking the same user twice appends the name
            // twice, and submit then saves two messages for it.
            if (Tv_Person.SelectedNode.Depth == 1)
            {
                //当选中叶子结点时
                string str = Tv_Person.SelectedValue;
                //吧选中的结点付给文本框
                Tb_Recipients.Text =Tb_Recipients.Text+ str+";";
            }
        }
        //绑定treeview
        protected void BindTvPerson()
        {
            // DISTINCT yields one root per department; text and value are both the name, which the
            // selection handler reads back through SelectedValue.
            DataTable dt = userbll.gettable("SELECT DISTINCT  Part FROM Users");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Tv_Person.Nodes.Add(new TreeNode(dt.Rows[i]["Part"].ToString(), dt.Rows[i]["Part"].ToString()));
            }
        }
       

        protected void Ibt_Submit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            List<Dictionary<string, string>> MessageList =baseinfo();
            for (int i = 0; i < MessageList.Count; i++)
            {
                Object mail = bll.CreateObject(typeof(Model.mail), MessageList[i]);
                bll.SaveObject(mail, "mail");
            }
            Tb_MailContents.Text = "";
            Tb_Recipients.Text = "";
            Tb_Theme.Text = "";
        }
        protected List<Dictionary<string, string>> baseinfo()
        {
              List<Dictionary<string, string>> messagelist =new  List<Dictionary<string, string>>();
              
             // A box holding a;b; splits into a, b and an empty piece; the empty piece is skipped,
             // so two messages are built.
             string[] user = Tb_Recipients.Text.Split(';');
             for (int i = 0; i < user.Length; i++)
             {
                 Dictionary<string, string> message = new Dictionary<string, string>();
                 if (user[i] != "") { 
                 message.Add("Recipients", user[i]);
                 message.Add("Theme", Tb_Theme.Text);
                 // Requires Session["UserName"] to be set; a null entry throws here.
                 message.Add("Senduser", Session["UserName"].ToString());
                 message.Add("MailContents", Tb_MailContents.Text);
                 messagelist.Add(message);
                 }
             }
             return messagelist;
        }
    }




}
