<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PermissionsEdit.aspx.cs" Inherits="ComResProSystem.PermissionsEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>设置权限</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><th>编号</th><th>选择</th><th>菜单</th><th>说明</th></tr>
            <asp:Repeater ID="Rp_Permission" runat="server">
                <ItemTemplate>
                    <tr><td><asp:Label ID="Lb_ID" runat="server" Text='<%# Eval("ID") %>' /></td><td><asp:CheckBox ID="Ck_Check" runat="server" /></td>
                        <td><%# Eval("NodeText") %></td><td><%# Eval("NodeDes") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:ImageButton ID="Itb_Submit" runat="server" AlternateText="保存" OnClick="Itb_Submit_Click" />
    </form>
</body>
</html>
