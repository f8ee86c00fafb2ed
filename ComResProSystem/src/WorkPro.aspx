<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkPro.aspx.cs" Inherits="ComResProSystem.WorkPro" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>工作计划</title></head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="Lb_ProAdd" runat="server" OnClick="Lb_ProAdd_Click">填写工作计划</asp:LinkButton>
        类型：<asp:DropDownList ID="Dd_ProType" runat="server"><asp:ListItem>个人工作计划</asp:ListItem><asp:ListItem>下属工作计划</asp:ListItem></asp:DropDownList>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="查询" OnClick="ImageButton1_Click" />
        <table>
            <tr><th>选择</th><th>编号</th><th>主题</th><th>填写人</th><th>填写时间</th></tr>
            <asp:Repeater ID="Rp_Pro" runat="server">
                <ItemTemplate>
                    <tr><td><asp:CheckBox ID="Ck_Check" runat="server" /></td><td><asp:Label ID="Lb_ID" runat="server" Text='<%# Eval("ID") %>' /></td>
                        <td><a href='ShowWorkPro.aspx?ID=<%# Eval("ID") %>'><%# HttpUtility.HtmlEncode(Eval("Theme")) %></a></td><td><%# Eval("AddUser") %></td><td><%# Eval("AddTime") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div id="div" runat="server">
            <asp:LinkButton ID="Lb_Del" runat="server" OnClick="Lb_Del_Click">删除所选</asp:LinkButton>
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
