<%-- Sign-in stand-in: a user name found in the Users table signs in; there are no passwords. --%>
<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoginPage.aspx.cs" Inherits="Products.WebPages.LoginPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        User name <asp:TextBox ID="txtUserName" runat="server" />
        <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
        <asp:Label ID="lblMessage" runat="server" ForeColor="Red" />
        <asp:Panel ID="pnlLinks" runat="server" Visible="false">
            <a href="Hierarchy.aspx">Product hierarchy</a> | <a href="Search.aspx">Request search</a>
        </asp:Panel>
    </form>
</body>
</html>
