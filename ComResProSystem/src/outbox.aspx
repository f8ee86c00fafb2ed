<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="outbox.aspx.cs" Inherits="ComResProSystem.outbox" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>发件箱</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        收件人：<asp:TextBox ID="Tb_Recipients" runat="server" />
        <ajaxToolkit:AutoCompleteExtender ID="AutoCompleteExtender1" runat="server" TargetControlID="Tb_Recipients" ServicePath="FindUser.asmx" ServiceMethod="Recipients" />
        发送时间晚于：<asp:TextBox ID="Tb_SendTime" runat="server" />
        <asp:ImageButton ID="Tbt_Select" runat="server" AlternateText="查询" OnClick="Tbt_Select_Click" />
        <table>
            <tr><th>选择</th><th>编号</th><th>主题</th><th>收件人</th><th>发送时间</th></tr>
            <asp:Repeater ID="Rp_mail" runat="server">
                <ItemTemplate>
                    <tr><td><asp:CheckBox ID="Ck_Check" runat="server" /></td><td><asp:Label ID="Lb_ID" runat="server" Text='<%# Eval("ID") %>' /></td>
                        <td><a href='usermail.aspx?ID=<%# Eval("ID") %>&type=out'><%# Eval("Theme") %></a></td><td><%# Eval("Recipients") %></td><td><%# Eval("SendTime") %></td></tr>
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
