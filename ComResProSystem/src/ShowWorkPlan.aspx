<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShowWorkPlan.aspx.cs" Inherits="ComResProSystem.ShowWorkPlan" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>工作总结</title></head>
<body>
    <form id="form1" runat="server">
        主题：<asp:Label ID="Lb_Theme" runat="server" /><br />
        填写人：<asp:Label ID="Lb_AddUser" runat="server" /><br />
        填写时间：<asp:Label ID="Lb_AddTime" runat="server" /><br />
        <asp:TextBox ID="Tb_Contents" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="10" Columns="60" />
    </form>
</body>
</html>
