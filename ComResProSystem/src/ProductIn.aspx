<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductIn.aspx.cs" Inherits="ComResProSystem.ProductIn" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>产品入库</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        产品名称：<asp:TextBox ID="Tb_ProName" runat="server" /><br />
        规格：<asp:TextBox ID="Tb_ProStyle" runat="server" /><br />
        数量：<asp:TextBox ID="Tb_ProCount" runat="server" /><br />
        单价：<asp:TextBox ID="Tb_ProPrice" runat="server" /><br />
        收货人：<asp:TextBox ID="Tb_ProPerName" runat="server" />
        <asp:ImageButton ID="Ibt_Check" runat="server" AlternateText="选择人员" OnClick="Ibt_Check_Click" /><br />
        登记人：<asp:TextBox ID="Tb_ProPerInName" runat="server" ReadOnly="true" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="入库" OnClick="Ibt_Submit_Click" />
    </form>
</body>
</html>
