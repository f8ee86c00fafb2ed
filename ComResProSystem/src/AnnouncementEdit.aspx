<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnnouncementEdit.aspx.cs" Inherits="ComResProSystem.AnnouncementEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>修改公告</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        标题：<asp:TextBox ID="Tb_Title" runat="server" /><br />
        内容：<br /><ajaxToolkit:Editor ID="Ed_Contents" runat="server" Width="600" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="提交" OnClick="Ibt_Submit_Click" />
        <asp:ImageButton ID="Ibt_Cancel" runat="server" AlternateText="取消" />
    </form>
</body>
</html>
