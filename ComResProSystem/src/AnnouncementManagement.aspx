<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementManagement.aspx.cs" Inherits="ComResProSystem.AnnouncementManagement" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>公告管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
        发布人：<asp:TextBox ID="Tb_Author" runat="server" />
        <asp:ImageButton ID="Ibt_Check" runat="server" AlternateText="选择人员" OnClick="Ibt_Check_Click" />
        标题：<asp:TextBox ID="Tb_Title" runat="server" />
        发布时间：<asp:TextBox ID="Tb_Begin" runat="server" />至<asp:TextBox ID="Tb_End" runat="server" />
        <asp:ImageButton ID="Ibt_select" runat="server" AlternateText="查询" OnClick="Ibt_select_Click" />
        <table>
            <tr><th>标题</th><th>发布人</th><th>发布时间</th><th>操作</th></tr>
            <asp:Repeater ID="Rp_Announcement" runat="server" OnItemCommand="Rp_Announcement_ItemCommand">
                <ItemTemplate>
                    <tr><td><%# Eval("Title") %></td><td><%# Eval("Author") %></td><td><%# Eval("ReleaseTime") %></td>
                        <td><asp:LinkButton ID="Lbt_Edit" runat="server" CommandName="DoAduit" CommandArgument='<%# Eval("ID") %>'>修改</asp:LinkButton>
                            <asp:LinkButton ID="Lbt_Delete" runat="server" CommandName="DoDelete" CommandArgument='<%# Eval("ID") %>'>删除</asp:LinkButton></td></tr>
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
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
