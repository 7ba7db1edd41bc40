<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cmsCalendar.aspx.cs" Inherits="CMS.WebPages.cmsCalendar" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Calendar</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="pnlUpdateMainTabContainer" runat="server">
            <ContentTemplate>
                <ajaxToolkit:TabContainer ID="tabCalendarContainer" runat="server">
                    <ajaxToolkit:TabPanel ID="tabDayPanel" runat="server" HeaderText="Day" />
                    <ajaxToolkit:TabPanel ID="tabMonthPanel" runat="server" HeaderText="Month" />
                    <ajaxToolkit:TabPanel ID="tabYearPanel" runat="server" HeaderText="Year" />
                </ajaxToolkit:TabContainer>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="pnlUpdateNewRecord" runat="server">
            <ContentTemplate>
                <asp:Button ID="btnNewRecord" runat="server" Text="New Record" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
