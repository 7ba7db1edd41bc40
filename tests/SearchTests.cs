/*
 * Drives the search page for two users with seeded data: company 1 has requests L-1001 to L-1003,
 * and jsmith sees only company 2 and lab 2. Dates are typed into the boxes, so the tests check
 * which formats are accepted and what they match.
 */
using System.Linq;
using Xunit;

namespace Site.Tests
{
    [Collection("Site")]
    public class SearchTests
    {
        private static SiteClient OpenSearch(string user)
        {
            SiteClient client = SiteClient.SignIn(user);
            client.Get("/Products/WebPages/Search.aspx");
            return client;
        }

        private static string[] LabNos(SiteClient client, params string[] fields)
        {
            // Each search also picks lab 1 and presses Search; the third cell of each result row
            // holds the lab number.
            client.PostBack(fields.Concat(new[] { "ddlLab", "1", "btnSearch", "Search" }).ToArray());
            return client.Rows("grvReports").Select(r => r[2]).ToArray();
        }

        [Fact]
        public void Opens_WithTheCompaniesAndLabsOfTheUser()
        {
            SiteClient client = OpenSearch("jsmith");

            Assert.Equal(new[] { "-1,Please select...", "2,Blue River Dairy" }, client.Options("ddlCompany"));
            Assert.Equal(new[] { "2,Microbiology" }, client.Options("ddlLab"));
        }

        [Fact]
        public void Search_ListsMatchingRequests_AndFiltersNarrowTheList()
        {
            Assert.Equal(new[] { "L-1001", "L-1002", "L-1003" }, LabNos(OpenSearch("admin"), "ddlCompany", "1"));

            // Requestor "ann" and a November range narrow the list to two. Both dd/MM/yyyy and
            // dd-MM-yyyy are accepted.
            Assert.Equal(new[] { "L-1001", "L-1002" }, LabNos(OpenSearch("admin"), "ddlCompany", "1", "txtRequestor", "ann",
                "txtDateFrom", "01/11/2026", "txtDateTo", "25-11-2026"));
        }

        [Fact]
        public void Search_ListsNothing_WithoutCompany_OrWithFromAfterTo()
        {
            // The placeholder value -1 matches no CompanyId, so nothing is listed.
            Assert.Empty(LabNos(OpenSearch("admin"), "ddlCompany", "-1"));

            // A From date after the To date gives an empty range.
            Assert.Empty(LabNos(OpenSearch("admin"), "ddlCompany", "1", "txtDateFrom", "25/11/2026", "txtDateTo", "01/11/2026"));
        }

        [Fact]
        public void ChangingOrClearingOneDate_SearchesWithTheDatesInTheBoxes()
        {
            SiteClient client = OpenSearch("admin");
            // The first search fills both boxes, so the next searches change one box while the
            // page still holds earlier state.
            LabNos(client, "ddlCompany", "1", "txtDateFrom", "01/11/2026", "txtDateTo", "25/11/2026");

            Assert.Equal(new[] { "L-1002" }, LabNos(client, "ddlCompany", "1", "txtDateFrom", "15/11/2026", "txtDateTo", "25/11/2026"));
            // An empty From box still searches, and all three requests fall in range.
            Assert.Equal(3, LabNos(client, "ddlCompany", "1", "txtDateFrom", "", "txtDateTo", "25/11/2026").Length);

            // The yyyy-MM-dd form is not accepted and leads to the error page.
            LabNos(client, "ddlCompany", "1", "txtDateFrom", "2026-11-15", "txtDateTo", "25/11/2026");
            Assert.Equal("/Products/WebPages/ErrorPage.aspx", client.Url.AbsolutePath);
        }

        [Fact]
        public void SelectingRequest_OpensItsResultPage()
        {
            SiteClient client = OpenSearch("admin");
            LabNos(client, "ddlCompany", "1", "txtOrderNumber", "PO-502");

            // Selecting the only PO-502 row opens Result.aspx for request 2.
            client.PostBack("__EVENTTARGET", "grvReports", "__EVENTARGUMENT", "SelectRow$0");

            Assert.Equal("/Products/WebPages/Result.aspx?RequestId=2", client.Url.PathAndQuery);
            Assert.Contains("Salt content", client.Html);
        }
    }
}
