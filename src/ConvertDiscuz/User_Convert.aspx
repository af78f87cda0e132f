<%@ Page Language="C#" Inherits="ConvertDiscuzUser_Convert" %>
<form id="form1" runat="server">
    <asp:Button ID="Button1" runat="server" Text="同步用户" OnClick="Button1_Click" />
    <div id="content" runat="server"></div>
</form>
