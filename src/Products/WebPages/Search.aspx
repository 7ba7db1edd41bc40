<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Search.aspx.cs" Inherits="Products.WebPages.Search" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Request Search</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="pnlHeader" runat="server"><b>Request Search</b></asp:Panel>
        <asp:Panel ID="pnlNewLoc" runat="server">
            <table>
                <tr><td>Lab</td><td>
                    <asp:UpdatePanel ID="pnlUpdateGroupName" runat="server"><ContentTemplate>
                        <asp:DropDownList ID="ddlLab" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Date from (dd/MM/yyyy)</td><td>
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtDateFrom" runat="server" OnTextChanged="txtDateFrom_TextChanged" />
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDateFrom" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Date to (dd/MM/yyyy)</td><td>
                    <asp:UpdatePanel ID="pnlUpdateDesc" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtDateTo" runat="server" OnTextChanged="txtDateTo_TextChanged" />
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDateTo" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Company</td><td>
                    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
                        <asp:DropDownList ID="ddlCompany" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Requestor</td><td>
                    <asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtRequestor" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Lab no</td><td>
                    <asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtLabNo" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Description</td><td>
                    <asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtDescription" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Order number</td><td>
                    <asp:UpdatePanel ID="UpdatePanel6" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtOrderNumber" runat="server" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
                <tr><td>Other</td><td>
                    <asp:UpdatePanel ID="UpdatePanel7" runat="server"><ContentTemplate>
                        <asp:TextBox ID="txtOther" runat="server" />
                        <asp:Label ID="lblId" runat="server" Visible="false" />
                    </ContentTemplate></asp:UpdatePanel>
                </td></tr>
            </table>
            <asp:UpdatePanel ID="pnlUpdateBottomCtrls" runat="server"><ContentTemplate>
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            </ContentTemplate></asp:UpdatePanel>
        </asp:Panel>
        <asp:UpdatePanel ID="pnlReport" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlGroup" runat="server">
                    <asp:GridView ID="grvReports" runat="server" DataKeyNames="ID" OnRowCommand="grvReports_RowCommand">
                        <Columns>
                            <asp:ButtonField CommandName="SelectRow" Text="Open" />
                        </Columns>
                    </asp:GridView>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
