<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SendMessage.aspx.cs" Inherits="ComResProSystem.SendMessage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>写邮件</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:TreeView ID="Tv_Person" runat="server" OnSelectedNodeChanged="Tv_Person_SelectedNodeChanged" />
                收件人：<asp:TextBox ID="Tb_Recipients" runat="server" Width="400" />
            </ContentTemplate>
        </asp:UpdatePanel>
        主题：<asp:TextBox ID="Tb_Theme" runat="server" /><br />
        内容：<br /><asp:TextBox ID="Tb_MailContents" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="发送" OnClick="Ibt_Submit_Click" />
        <asp:ImageButton ID="Ibt_Cancel" runat="server" AlternateText="取消" />
    </form>
</body>
</html>
