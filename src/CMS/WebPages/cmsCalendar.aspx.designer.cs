using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Products.BusinessObjects;
using Products.DataLayer;

namespace CMS.WebPages
{
    public partial class cmsCalendar
    {
        protected global::System.Web.UI.UpdatePanel pnlUpdateMainTabContainer;
        protected global::AjaxControlToolkit.TabContainer tabCalendarContainer;
        protected global::AjaxControlToolkit.TabPanel tabDayPanel;
        protected global::AjaxControlToolkit.TabPanel tabMonthPanel;
        protected global::AjaxControlToolkit.TabPanel tabYearPanel;
        protected global::System.Web.UI.UpdatePanel pnlUpdateNewRecord;
        protected global::System.Web.UI.WebControls.Button btnNewRecord;
    }
}
