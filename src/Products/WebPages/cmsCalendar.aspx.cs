using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Products.BusinessObjects;
using Products.DataLayer;

namespace Products.WebPages
{
    public partial class cmsCalendar
    {
        /// <summary>
        /// These fields are declared in Products.WebPages, a different namespace from the page
        /// class of the same name in CMS.WebPages.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel pnlUpdateMainTabContainer;
        protected global::AjaxControlToolkit.TabContainer tabCalendarContainer;
        protected global::AjaxControlToolkit.TabPanel tabDayPanel;
        protected global::AjaxControlToolkit.TabPanel tabMonthPanel;
        protected global::AjaxControlToolkit.TabPanel tabYearPanel;
        protected global::System.Web.UI.UpdatePanel pnlUpdateNewRecord;
        protected global::System.Web.UI.WebControls.Button btnNewRecord;
    }
}
