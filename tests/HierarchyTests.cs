/*
 * Drives the hierarchy page over HTTP with the shared site fixture, signed in as admin. It relies
 * on seeded rows Food (ID 1) and Dairy (ID 2), and on a database that keeps rows between runs.
 * Each post goes back to the last page fetched, with its hidden fields, as a browser would do.
 */
using System;
using System.Linq;
using Xunit;

namespace Site.Tests
{
    [Collection("Site")]
    public class HierarchyTests
    {
        private const string Page = "/Products/WebPages/Hierarchy.aspx";

        private static SiteClient OpenHierarchy()
        {
            // Loading the page fills Html, whose hidden fields every later PostBack resends.
            SiteClient client = SiteClient.SignIn("admin");
            client.Get(Page);
            return client;
        }

        private static void ChooseLevel(SiteClient client, string level)
        {
            // __EVENTTARGET names the control whose auto post-back runs; here the level drop-down
            // changes.
            client.PostBack("__EVENTTARGET", "cmbLevel", "cmbLevel", level);
        }

        private static void AddEntry(SiteClient client, string level, string parentId, string name, string code, string description)
        {
            // The level change posts first so the page refills cmbParent for that level; the add
            // post then picks parentId from that list.
            ChooseLevel(client, level);
            client.PostBack("cmbLevel", level, "cmbParent", parentId, "txtHierarchyName", name, "txtHierarchyCode", code,
                "txtDesc", description, "btnAddHierarchy", "Add");
        }

        private static string[] Row(SiteClient client, string name)
        {
            // Array Contains matches a row with any cell equal to name. SingleOrDefault gives null
            // for no match and throws for two matches, which the random suffix in each name
            // prevents.
            return client.Rows("grvHierarchy").SingleOrDefault(r => r.Contains(name));
        }

        private static void ClickRow(SiteClient client, string name)
        {
            // The index counts data rows only, because Rows skips the header. A missing name gives
            // -1.
            int index = client.Rows("grvHierarchy").FindIndex(r => r.Contains(name));
            client.PostBack("__EVENTTARGET", "grvHierarchy", "__EVENTARGUMENT", "SelectRow$" + index);
        }

        [Fact]
        public void SignIn_KnownUserGetsLinks_UnknownUserStaysWithMessage()
        {
            // An unknown name stays on the login page with the message and no links.
            SiteClient client = SiteClient.SignIn("nobody");
            Assert.Contains("Unknown user name.", client.Html);
            Assert.DoesNotContain("Hierarchy.aspx\"", client.Html);

            client = SiteClient.SignIn("admin");
            Assert.Contains("href=\"Hierarchy.aspx\"", client.Html);
            Assert.Contains("href=\"Search.aspx\"", client.Html);
        }

        [Fact]
        public void PagesWithoutSignIn_SendToLoginPage()
        {
            // Without a session, each of the three pages redirects, and Url records where the
            // client ended up.
            foreach (string page in new[] { Page, "/Products/WebPages/Search.aspx", "/Products/WebPages/Result.aspx?RequestId=1" })
            {
                SiteClient client = new SiteClient();
                client.Get(page);
                Assert.Equal("/Products/WebPages/LoginPage.aspx", client.Url.AbsolutePath);
            }
        }

        [Fact]
        public void Opens_ListingEveryEntry()
        {
            SiteClient client = OpenHierarchy();

            // Cell 0 holds the ID and cell 2 the name; the listing is ordered by ID, so the seeded
            // rows come first.
            Assert.Equal(new[] { "Food", "Dairy", "Cheese" }, client.Rows("grvHierarchy").Take(3).Select(r => r[2]));
        }

        [Fact]
        public void ChoosingLevel_ListsEntriesOfTheLevelAbove()
        {
            SiteClient client = OpenHierarchy();

            // Department lists Divisions (Food) but not Departments (Dairy); Class lists
            // Departments. Division has no level above it, so only the placeholder remains.
            ChooseLevel(client, "Department");
            Assert.Contains("1,Food", client.Options("cmbParent"));
            Assert.DoesNotContain("2,Dairy", client.Options("cmbParent"));

            ChooseLevel(client, "Class");
            Assert.Contains("2,Dairy", client.Options("cmbParent"));
            Assert.DoesNotContain("1,Food", client.Options("cmbParent"));

            ChooseLevel(client, "Division");
            Assert.Equal(new[] { "-1,Please select..." }, client.Options("cmbParent"));
        }

        [Fact]
        public void Add_SavesEntry_AndListsIt()
        {
            SiteClient client = OpenHierarchy();
            // The random suffix keeps the name unique, since rows from earlier runs stay in the
            // table.
            string name = "Bakery " + Guid.NewGuid().ToString("N").Substring(0, 8);

            AddEntry(client, "Department", "1", name, "F-B", "Bread");

            string[] row = Row(client, name);
            // Skipping the ID leaves Level, Name, Code, Description and Parent; parent 1 is shown
            // by name as Food.
            Assert.Equal(new[] { "Department", name, "F-B", "Bread", "Food" }, row.Skip(1).Take(5));
            // Only the year is compared, so the date's display format and time do not matter.
            Assert.Equal(DateTime.Now.ToString("yyyy"), DateTime.Parse(row[6]).ToString("yyyy"));
            Assert.Equal("admin", row[7]);
        }

        [Fact]
        public void ClickingRow_LoadsIt_SaveUpdateUpdatesIt_ClearBringsBackAdd()
        {
            SiteClient client = OpenHierarchy();
            string name = "Yoghurt " + Guid.NewGuid().ToString("N").Substring(0, 8);
            AddEntry(client, "Class", "2", name, "Y", "");

            ClickRow(client, name);
            Assert.Contains("value=\"Save Update\"", client.Html);
            // '*' marks the selected option, so the row's level and its parent Dairy (2) are
            // chosen.
            Assert.Contains("*Class,Class", client.Options("cmbLevel"));
            Assert.Contains("*2,Dairy", client.Options("cmbParent"));
            Assert.Contains("value=\"" + name + "\"", client.Html);

            // Posting with Save Update changes the loaded row; afterwards the button reads Add
            // again.
            client.PostBack("cmbLevel", "Class", "cmbParent", "2", "txtHierarchyName", name + " Greek", "txtHierarchyCode", "YG",
                "txtDesc", "Strained", "btnAddHierarchy", "Save Update");
            Assert.Equal(new[] { name + " Greek", "YG", "Strained" }, Row(client, name + " Greek").Skip(2).Take(3));
            Assert.Contains("value=\"Add\"", client.Html);

            ClickRow(client, name + " Greek");
            client.PostBack("btnClearHierachy", "Clear");
            Assert.Contains("value=\"Add\"", client.Html);
            Assert.DoesNotContain("value=\"" + name + " Greek\"", client.Html);
        }

        [Fact]
        public void TypingInSearchBox_FiltersByName()
        {
            SiteClient client = OpenHierarchy();

            // An auto post-back from the search box with "chee" leaves only rows named Cheese;
            // Distinct lets several such rows pass.
            client.PostBack("__EVENTTARGET", "txtSearch", "txtSearch", "chee");

            Assert.Equal(new[] { "Cheese" }, client.Rows("grvHierarchy").Select(r => r[2]).Distinct());

            // The name holds brackets, a percent sign and an asterisk, so the search must match
            // those characters literally. Substring(4) drops "Tea " and searches from the bracket
            // on.
            string name = "Tea [" + Guid.NewGuid().ToString("N").Substring(0, 8) + "] 100%*";
            AddEntry(client, "Department", "1", name, "F-T", "");
            client.PostBack("__EVENTTARGET", "txtSearch", "txtSearch", name.Substring(4));
            Assert.Equal(new[] { name }, client.Rows("grvHierarchy").Select(r => r[2]).Distinct());
        }

        [Fact]
        public void Exception_SendsToErrorPageWithMessage()
        {
            SiteClient client = OpenHierarchy();

            // Row 9999 does not exist, and the error page is expected to show an exception message
            // containing "range".
            client.PostBack("__EVENTTARGET", "grvHierarchy", "__EVENTARGUMENT", "SelectRow$9999");

            Assert.Equal("/Products/WebPages/ErrorPage.aspx", client.Url.AbsolutePath);
            Assert.Contains("range", client.Html);
        }
    }
}
