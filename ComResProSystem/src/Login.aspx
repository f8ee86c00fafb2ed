<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ComResProSystem.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>企业资源管理平台 - 登录</title></head>
<body>
    <form id="form1" runat="server">
        <h2>企业资源管理平台</h2>
        用户名：<asp:TextBox ID="Tb_UserName" runat="server" /><br />
        密　码：<asp:TextBox ID="Tb_Password" runat="server" TextMode="Password" /><br />
        <asp:ImageButton ID="IBt_Submit" runat="server" AlternateText="登录" OnClick="IBt_Submit_Click" />
    </form>
</body>
</html>
