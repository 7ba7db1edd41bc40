/*
 * Loads the calendar page and checks for the Day, Month and Year tab headers, which TabPanel
 * writes as h3 elements, and for the New Record button.
 */
using Xunit;

namespace Site.Tests
{
    [Collection("Site")]
    public class CalendarTests
    {
        [Fact]
        public void CalendarPage_ShowsDayMonthYearTabs_AndNewRecordButton()
        {
            string html = new SiteClient().Get("/CMS/WebPages/cmsCalendar.aspx");

            Assert.Contains("<h3>Day</h3>", html);
            Assert.Contains("<h3>Month</h3>", html);
            Assert.Contains("<h3>Year</h3>", html);
            Assert.Contains("value=\"New Record\"", html);
        }
    }
}
