<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Result.aspx.cs" Inherits="Products.WebPages.Result" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Request</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="dvRequest" runat="server" />
        <a href="Search.aspx">Back to search</a>
    </form>
</body>
</html>
