<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ComResProSystem._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>企业资源管理平台</title></head>
<body>
    <form id="form1" runat="server" target="_top">
        <asp:Label ID="Lb_User" runat="server" />
        <asp:LinkButton ID="Lbt_cancel" runat="server" OnClick="Lbt_cancel_Click">退出</asp:LinkButton>
    </form>
</body>
</html>
