/*
 * Starts the site once for every test class in the "Site" collection and stops it afterwards.
 * SiteClient plays a browser session: it keeps cookies, the last URL and the HTML, resends the
 * hidden fields on each post back, and reads drop-down options and grid cells from the markup with
 * regular expressions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Site.Tests
{
    /// <summary>Starts the site through start.sh once for all tests, and stops that process by its id.</summary>
    public class SiteFixture : IDisposable
    {
        private readonly Process _site;

        public SiteFixture()
        {
            // Four directories above the test output directory, where start.sh is expected.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.log");
            // exec makes start.sh take over the bash process, so _site.Id is the id of the
            // script's process; all output goes to site.log.
            _site = Process.Start(new ProcessStartInfo("bash", $"-c \"exec '{root}/start.sh' > '{log}' 2>&1\"") { UseShellExecute = false });
            // Polls once a second for up to five minutes, and stops early if the process exits.
            for (DateTime end = DateTime.Now.AddMinutes(5); DateTime.Now < end && !_site.HasExited; Thread.Sleep(1000))
            {
                try
                {
                    // The site counts as ready once the login page has its text box; a connection
                    // refused while it starts is swallowed and the loop tries again.
                    if (new SiteClient().Get("/Products/WebPages/LoginPage.aspx").Contains("txtUserName"))
                        return;
                }
                catch (Exception) { }
            }
            throw new Exception("The site did not start; see " + log);
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to 30 seconds for the process to end.
            Process.Start("kill", "-TERM " + _site.Id).WaitForExit();
            _site.WaitForExit(30000);
        }
    }

    /// <summary>
    /// Classes in this collection share one SiteFixture, and xUnit runs them one after another
    /// rather than in parallel.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    /// <summary>A browser session: keeps its cookies and the last page, and posts that page back.</summary>
    public class SiteClient
    {
        /// <summary>
        /// The cookie container carries the session cookie from sign-in to later requests. The
        /// handler follows redirects by default, so Url ends at the final page.
        /// </summary>
        private readonly HttpClient _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080")
        };

        public string Html { get; private set; }
        public Uri Url { get; private set; }

        public static SiteClient SignIn(string user)
        {
            SiteClient client = new SiteClient();
            client.Get("/Products/WebPages/LoginPage.aspx");
            client.PostBack("txtUserName", user, "btnLogin", "Sign in");
            return client;
        }

        public string Get(string path)
        {
            // Blocks on the task, so each request completes before the next starts.
            return Read(_http.GetAsync(path).Result);
        }

        /// <summary>Posts the page's hidden fields with the given name/value pairs, as a browser would.</summary>
        public string PostBack(params string[] fields)
        {
            // Hidden inputs must list type, name and value in that order to match. Values are
            // HTML-decoded here and re-encoded when the form is posted; a repeated name makes
            // ToDictionary throw.
            Dictionary<string, string> form = Regex.Matches(Html, "<input type=\"hidden\"[^>]*?name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // Arguments are name/value pairs that override hidden fields and earlier pairs; an odd
            // count throws at fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            return Read(_http.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>The options of a drop-down list as value, text; the selected one first marked with '*'.</summary>
        public List<string> Options(string id)
        {
            // Singleline lets .*? span lines, and the lazy match stops at the first closing select
            // tag.
            string select = Regex.Match(Html, "<select name=\"" + id + "\".*?</select>", RegexOptions.Singleline).Value;
            return Regex.Matches(select, "<option (selected=\"selected\" )?value=\"([^\"]*)\">([^<]*)</option>").Cast<Match>()
                .Select(m => (m.Groups[1].Success ? "*" : "") + m.Groups[2].Value + "," + WebUtility.HtmlDecode(m.Groups[3].Value)).ToList();
        }

        /// <summary>The cell texts of each data row of a grid.</summary>
        public List<string[]> Rows(string gridId)
        {
            string grid = Regex.Match(Html, "<table[^>]*id=\"" + gridId + "\".*?</table>", RegexOptions.Singleline).Value;
            // Skip(1) drops the header row; tags inside a cell are stripped before decoding,
            // leaving the text of links.
            return Regex.Matches(grid, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>().Skip(1)
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]+>", "")).Trim()).ToArray()).ToList();
        }

        private string Read(HttpResponseMessage response)
        {
            // RequestUri of the final request, which is the target of any redirect.
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }
    }
}
