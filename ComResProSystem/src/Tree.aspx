<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tree.aspx.cs" Inherits="ComResProSystem.Tree" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>菜单</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TreeView ID="Tv_Per" runat="server" />
    </form>
</body>
</html>
