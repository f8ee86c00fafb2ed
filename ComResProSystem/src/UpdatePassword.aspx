<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UpdatePassword.aspx.cs" Inherits="ComResProSystem.UpdatePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>修改密码</title></head>
<body>
    <form id="form1" runat="server">
        原密码：<asp:TextBox ID="Tb_PassWord" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Tb_PassWord" ErrorMessage="请输入原密码" /><br />
        新密码：<asp:TextBox ID="Tb_New" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Tb_New" ErrorMessage="请输入新密码" /><br />
        确认密码：<asp:TextBox ID="Tb_confirm" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="Tb_confirm" ControlToCompare="Tb_New" ErrorMessage="两次输入的密码不一致" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="确定" OnClick="Ibt_Submit_Click" />
    </form>
</body>
</html>
