<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SelectPerson.aspx.cs" Inherits="ComResProSystem.SelectPerson" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>选择人员</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:TreeView ID="TreeView1" runat="server" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
