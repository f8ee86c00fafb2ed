<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserSelect.aspx.cs" Inherits="ComResProSystem.UserSelect" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>员工查询</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        部门：<asp:DropDownList ID="Dd_Part" runat="server" />
        职务：<asp:DropDownList ID="Dd_UserPos" runat="server" />
        用户名：<asp:TextBox ID="Tb_UserName" runat="server" />
        <ajaxToolkit:AutoCompleteExtender ID="AutoCompleteExtender1" runat="server" TargetControlID="Tb_UserName" ServicePath="FindUser.asmx" ServiceMethod="Users" />
        <asp:ImageButton ID="Ibt_select" runat="server" AlternateText="查询" OnClick="Ibt_select_Click" />
        <table>
            <tr><th>编号</th><th>用户名</th><th>部门</th><th>职务</th><th>权限</th></tr>
            <asp:Repeater ID="Rp_User" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("UserName") %></td><td><%# Eval("Part") %></td><td><%# Eval("UserPos") %></td>
                        <td><a href='PermissionsEdit.aspx?ID=<%# Eval("ID") %>'>设置权限</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div id="Div" runat="server">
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
