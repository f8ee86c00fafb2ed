<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddWorkPro.aspx.cs" Inherits="ComResProSystem.AddWorkPro" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>填写工作计划</title></head>
<body>
    <form id="form1" runat="server">
        主题：<asp:TextBox ID="Tb_Theme" runat="server" /><br />
        内容：<br /><asp:TextBox ID="Tb_Contents" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="提交" OnClick="Ibt_Submit_Click" />
        <asp:ImageButton ID="Ibt_Cancel" runat="server" AlternateText="取消" />
    </form>
</body>
</html>
