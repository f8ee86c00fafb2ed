<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementAdd.aspx.cs" Inherits="ComResProSystem.AnnouncementAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>发布公告</title></head>
<body onload="remove_loading()">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        标题：<asp:TextBox ID="Tb_Title" runat="server" /><br />
        内容：<br /><ajaxToolkit:Editor ID="Ed_Contents" runat="server" Width="600" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="提交" OnClick="Ibt_Submit_Click" />
        <asp:ImageButton ID="Ibt_Cancel" runat="server" AlternateText="取消" />
    </form>
</body>
</html>
