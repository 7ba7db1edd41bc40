<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Hierarchy.aspx.cs" Inherits="Products.WebPages.Prod_Hierarchy" EnableEventValidation="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Product Hierarchy</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="CatdescPanel" runat="server">
            <ContentTemplate>
                <ajaxToolkit:CollapsiblePanelExtender ID="cpxNewCatPanel" runat="server" TargetControlID="pnlNewProd"
                    ExpandControlID="pnlHeader" CollapseControlID="pnlHeader" Collapsed="true" />
                <asp:Panel ID="pnlHeader" runat="server" style="cursor: pointer">
                    <asp:Label ID="lblAddProd" runat="server" Text="Add / Edit Hierarchy Entry" Font-Bold="true" />
                </asp:Panel>
                <asp:Panel ID="pnlNewProd" runat="server">
                    <table>
                        <tr><td>Level</td><td>
                            <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="cmbLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLevel_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="cmbLevel"
                                    InitialValue="Please select..." ErrorMessage="Choose a level" />
                            </ContentTemplate></asp:UpdatePanel>
                        </td></tr>
                        <tr><td>Parent</td><td>
                            <asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
                                <asp:DropDownList ID="cmbParent" runat="server" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="cmbParent" ErrorMessage="Choose a parent" />
                            </ContentTemplate></asp:UpdatePanel>
                        </td></tr>
                        <tr><td>Name</td><td>
                            <asp:UpdatePanel ID="pnlUpdateGroupName" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtHierarchyName" runat="server" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtHierarchyName" ErrorMessage="Enter a name" />
                            </ContentTemplate></asp:UpdatePanel>
                        </td></tr>
                        <tr><td>Code</td><td>
                            <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtHierarchyCode" runat="server" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtHierarchyCode" ErrorMessage="Enter a code" />
                            </ContentTemplate></asp:UpdatePanel>
                        </td></tr>
                        <tr><td>Description</td><td>
                            <asp:UpdatePanel ID="pnlUpdateDesc" runat="server"><ContentTemplate>
                                <asp:TextBox ID="txtDesc" runat="server" TextMode="MultiLine" />
                                <asp:Label ID="lblId" runat="server" Visible="false" />
                            </ContentTemplate></asp:UpdatePanel>
                        </td></tr>
                    </table>
                    <asp:UpdatePanel ID="pnlUpdateBottomCtrls" runat="server"><ContentTemplate>
                        <asp:Button ID="btnAddHierarchy" runat="server" Text="Add" OnClick="btnAddHierarchy_Click" />
                        <asp:Button ID="btnClearHierachy" runat="server" Text="Clear" OnClick="btnClearHierachy_Click" CausesValidation="false" />
                    </ContentTemplate></asp:UpdatePanel>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="pnlUpdateLeaveGroups" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label3" runat="server" Text="Search by name" />
                <asp:TextBox ID="txtSearch" runat="server" CommandName="Name" AutoPostBack="true" OnTextChanged="txtSearch_TextChanged" />
                <asp:Panel ID="pnlGroup" runat="server">
                    <asp:GridView ID="grvHierarchy" runat="server" DataKeyNames="ID" OnRowCommand="grvHierarchy_RowCommand"
                        OnRowDataBound="OnRowDataBound" OnSelectedIndexChanged="grvHierarchy_SelectedIndexChanged" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
