<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UsersMangent.aspx.cs" Inherits="ComResProSystem.UsersMangent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>员工管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
        部门：<asp:DropDownList ID="Dd_Part" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>人事部</asp:ListItem><asp:ListItem>财务部</asp:ListItem><asp:ListItem>技术部</asp:ListItem><asp:ListItem>销售部</asp:ListItem></asp:DropDownList>
        职务：<asp:DropDownList ID="Dd_UserPos" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>部门主管</asp:ListItem><asp:ListItem>普通员工</asp:ListItem></asp:DropDownList>
        <asp:ImageButton ID="Ibt_select" runat="server" AlternateText="查询" OnClick="Ibt_select_Click" />
        <asp:GridView ID="Gv_User" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" OnRowUpdating="Gv_User_RowUpdating" OnRowDeleting="Gv_User_RowDeleting">
            <Columns>
                <asp:BoundField DataField="ID" HeaderText="编号" />
                <asp:BoundField DataField="UserName" HeaderText="用户名" />
                <asp:BoundField DataField="UserAge" HeaderText="年龄" />
                <asp:BoundField DataField="UserPos" HeaderText="职务" />
                <asp:BoundField DataField="Part" HeaderText="部门" />
                <asp:ButtonField CommandName="Update" Text="修改" />
                <asp:ButtonField CommandName="Delete" Text="删除" />
            </Columns>
        </asp:GridView>
        <div id="preup" runat="server">
            共<asp:Label ID="Lb_Total" runat="server" />页 第<asp:Label ID="Lb_Now" runat="server" />页
            <asp:ImageButton ID="Ibt_Firsr" runat="server" AlternateText="首页" OnClick="Ibt_Firsr_Click" />
            <asp:ImageButton ID="Ibt_Pre" runat="server" AlternateText="上一页" OnClick="Ibt_Pre_Click" />
            <asp:ImageButton ID="Ibt_Next" runat="server" AlternateText="下一页" OnClick="Ibt_Next_Click" />
            <asp:ImageButton ID="Ibt_Last" runat="server" AlternateText="尾页" OnClick="Ibt_Last_Click" />
            转到<asp:TextBox ID="Tb_goto" runat="server" Width="30" />页
            <asp:ImageButton ID="Ibt_goto" runat="server" AlternateText="转到" OnClick="Ibt_goto_Click" />
        </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
