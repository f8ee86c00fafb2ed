<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductOut.aspx.cs" Inherits="ComResProSystem.ProductOut" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>产品出库</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        产品名称：<asp:DropDownList ID="Dd_ProName" runat="server" /><br />
        数量：<asp:TextBox ID="Tb_ProCount" runat="server" /><br />
        领取人：<asp:TextBox ID="Tb_PersonName" runat="server" />
        <asp:ImageButton ID="Ibt_Check" runat="server" AlternateText="选择人员" OnClick="Ibt_Check_Click" /><br />
        登记人：<asp:TextBox ID="Tb_ProOutPreName" runat="server" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="出库" OnClick="Ibt_Submit_Click" />
    </form>
</body>
</html>
