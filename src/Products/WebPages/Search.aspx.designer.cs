namespace Products.WebPages
{
    public partial class Search
    {
        protected global::System.Web.UI.WebControls.Panel pnlHeader;
        protected global::System.Web.UI.WebControls.Panel pnlNewLoc;
        protected global::System.Web.UI.UpdatePanel pnlUpdateGroupName;
        protected global::System.Web.UI.WebControls.DropDownList ddlLab;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtDateFrom;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected global::System.Web.UI.UpdatePanel pnlUpdateDesc;
        protected global::System.Web.UI.WebControls.TextBox txtDateTo;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.TextBox txtRequestor;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.TextBox txtLabNo;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.TextBox txtOrderNumber;
        protected global::System.Web.UI.UpdatePanel UpdatePanel7;
        protected global::System.Web.UI.WebControls.TextBox txtOther;
        protected global::System.Web.UI.WebControls.Label lblId;
        protected global::System.Web.UI.UpdatePanel pnlUpdateBottomCtrls;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel pnlReport;
        protected global::System.Web.UI.WebControls.Panel pnlGroup;
        protected global::System.Web.UI.WebControls.GridView grvReports;
    }
}
