<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LeaveApp.aspx.cs" Inherits="ComResProSystem.LeaveApp" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>离职申请</title></head>
<body>
    <form id="form1" runat="server">
        离职原因：<br />
        <asp:TextBox ID="Tb_LeaveRea" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /><br />
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="提交申请" OnClick="ImageButton1_Click" />
    </form>
</body>
</html>
