<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserEdit.aspx.cs" Inherits="ComResProSystem.UserEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>修改员工</title></head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        用户名：<asp:TextBox ID="Tb_UserName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Tb_UserName" ErrorMessage="请输入用户名" /><br />
        年龄：<asp:TextBox ID="Tb_UserAge" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Tb_UserAge" ErrorMessage="请输入年龄" /><br />
        出生日期：<asp:TextBox ID="Tb_UserBrith" runat="server" />
        <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="Tb_UserBrith" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Tb_UserBrith" ErrorMessage="请输入出生日期" /><br />
        职务：<asp:DropDownList ID="Dd_UserPos" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>部门主管</asp:ListItem><asp:ListItem>普通员工</asp:ListItem></asp:DropDownList>
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="Dd_UserPos" Operator="NotEqual" ValueToCompare="-请选择-" ErrorMessage="请选择职务" /><br />
        部门：<asp:DropDownList ID="Dd_Part" runat="server"><asp:ListItem>-请选择-</asp:ListItem><asp:ListItem>人事部</asp:ListItem><asp:ListItem>财务部</asp:ListItem><asp:ListItem>技术部</asp:ListItem><asp:ListItem>销售部</asp:ListItem></asp:DropDownList>
        <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="Dd_Part" Operator="NotEqual" ValueToCompare="-请选择-" ErrorMessage="请选择部门" /><br />
        电话：<asp:TextBox ID="Tb_UserTel" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="Tb_UserTel" ErrorMessage="请输入电话" /><br />
        性别：<asp:RadioButton ID="Rb_Man" runat="server" GroupName="Sex" Text="男" />
        <asp:RadioButton ID="Rb_Women" runat="server" GroupName="Sex" Text="女" /><br />
        地址：<asp:TextBox ID="Tb_Address" runat="server" /><br />
        <asp:ImageButton ID="Ibt_Submit" runat="server" AlternateText="提交" OnClick="Ibt_Submit_Click" />
        <asp:ImageButton ID="Ibt_Cancel" runat="server" AlternateText="取消" CausesValidation="false" OnClick="Ibt_Cancel_Click" />
    </form>
</body>
</html>
