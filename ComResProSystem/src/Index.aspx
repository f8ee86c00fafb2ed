<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="ComResProSystem.Index" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>企业资源管理平台</title></head>
<body style="margin:0">
    <form id="form1" runat="server">
        <iframe src="Default.aspx" style="width:100%;height:60px;border:0"></iframe>
        <iframe src="Tree.aspx" style="width:20%;height:600px;border:0"></iframe>
        <iframe name="I2" id="I2" style="width:78%;height:600px;border:0"></iframe>
    </form>
</body>
</html>
