<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="usermail.aspx.cs" Inherits="ComResProSystem.usermail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>邮件</title></head>
<body>
    <form id="form1" runat="server">
        主题：<asp:Label ID="Lb_Theme" runat="server" /><br />
        <asp:Label ID="Lb_Type" runat="server" /><asp:Label ID="Lb_Senduser" runat="server" /><br />
        发送时间：<asp:Label ID="Lb_SendTime" runat="server" /><br />
        <asp:TextBox ID="Tb_MailContents" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="10" Columns="60" />
    </form>
</body>
</html>
