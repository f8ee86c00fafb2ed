<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserLeave.aspx.cs" Inherits="ComResProSystem.UserLeave" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>离职审核</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        部门：<asp:DropDownList ID="Dd_Part" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>人事部</asp:ListItem><asp:ListItem>财务部</asp:ListItem><asp:ListItem>技术部</asp:ListItem><asp:ListItem>销售部</asp:ListItem></asp:DropDownList>
        职务：<asp:DropDownList ID="Dd_UserPos" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>部门主管</asp:ListItem><asp:ListItem>普通员工</asp:ListItem></asp:DropDownList>
        <asp:ImageButton ID="Ibt_select" runat="server" AlternateText="查询" OnClick="Ibt_select_Click" />
        <table>
            <tr><th>姓名</th><th>部门</th><th>职务</th><th>申请时间</th><th>离职原因</th><th>审核</th></tr>
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <ItemTemplate>
                    <tr><td><%# Eval("UserName") %></td><td><%# Eval("UserPart") %></td><td><%# Eval("UserPos") %></td><td><%# Eval("ApplicationTime") %></td><td><%# Eval("LeaveRea") %></td>
                        <td><asp:LinkButton ID="Lbt_Aduit" runat="server" CommandName="Aduit" CommandArgument='<%# Eval("ID") + "@" + Eval("UserID") %>'>审核</asp:LinkButton></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div id="preup" runat="server">
            共<asp:Label ID="Lb_Total" runat="server" />页 第<asp:Label ID="Lb_Now" runat="server" />页
            <asp:ImageButton ID="Ibt_Firsr" runat="server" AlternateText="首页" OnClick="Ibt_Firsr_Click" />
            <asp:ImageButton ID="Ibt_Pre" runat="server" AlternateText="上一页" OnClick="Ibt_Pre_Click" />
            <asp:ImageButton ID="Ibt_Next" runat="server" AlternateText="下一页" OnClick="Ibt_Next_Click" />
            <asp:ImageButton ID="Ibt_Last" runat="server" AlternateText="尾页" OnClick="Ibt_Last_Click" />
            转到<asp:TextBox ID="Tb_goto" runat="server" Width="30" />页
            <asp:ImageButton ID="Ibt_goto" runat="server" AlternateText="转到" OnClick="Ibt_goto_Click" />
        </div>
    </form>
</body>
</html>
