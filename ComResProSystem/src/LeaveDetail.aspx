<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LeaveDetail.aspx.cs" Inherits="ComResProSystem.LeaveDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>离职审核</title></head>
<body>
    <form id="form1" runat="server">
        姓名：<asp:Label ID="Lb_UserName" runat="server" /><br />
        部门：<asp:Label ID="Lb_UserPart" runat="server" /><br />
        职务：<asp:Label ID="Lb_UserPos" runat="server" /><br />
        申请时间：<asp:Label ID="Lb_ApplicationTime" runat="server" /><br />
        离职原因：<br /><asp:TextBox ID="Tb_LeaveRea" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="6" Columns="60" /><br />
        审核：<asp:DropDownList ID="Dd_Type" runat="server"><asp:ListItem>同意离职</asp:ListItem><asp:ListItem>不同意</asp:ListItem></asp:DropDownList><br />
        备注：<asp:TextBox ID="Tb_Note" runat="server" /><br />
        <asp:ImageButton ID="Ibt_submit" runat="server" AlternateText="确定" OnClick="Ibt_submit_Click" />
    </form>
</body>
</html>
