<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Stock_taking.aspx.cs" Inherits="ComResProSystem.Stock_taking" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>库存盘点</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                类型：<asp:DropDownList ID="Dd_Type" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Dd_Type_SelectedIndexChanged">
                    <asp:ListItem>库存盘点</asp:ListItem><asp:ListItem>入库记录</asp:ListItem><asp:ListItem>出库记录</asp:ListItem>
                </asp:DropDownList>
                产品：<asp:DropDownList ID="Dd_ProName" runat="server" />
                时间：<asp:TextBox ID="Tb_Begin" runat="server" Enabled="false" />至<asp:TextBox ID="Tb_End" runat="server" Enabled="false" />
                <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="查询" OnClick="Ibt_Submit_Click" />
                <asp:GridView ID="Gv_Total" runat="server" />
                <asp:GridView ID="Gv_ProIn" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="ProName" HeaderText="产品名称" />
                        <asp:BoundField DataField="ProCount" HeaderText="数量" />
                        <asp:BoundField DataField="ProPerName" HeaderText="收货人" />
                        <asp:BoundField DataField="ProPerInName" HeaderText="登记人" />
                        <asp:BoundField DataField="ProInTime" HeaderText="入库时间" />
                    </Columns>
                </asp:GridView>
                <asp:GridView ID="Gv_ProOut" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="ProName" HeaderText="产品名称" />
                        <asp:BoundField DataField="ProCount" HeaderText="数量" />
                        <asp:BoundField DataField="PersonName" HeaderText="领取人" />
                        <asp:BoundField DataField="ProOutPreName" HeaderText="登记人" />
                        <asp:BoundField DataField="ProOutTime" HeaderText="出库时间" />
                    </Columns>
                </asp:GridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
