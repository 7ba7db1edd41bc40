/*
 * Searches records by company, lab, date range and several text fields, shows them in a grid, and
 * opens the result page for a clicked row. The first load fills the company and lab lists for the
 * user id held in session. On Search, the two date boxes are read into a Report object. Only if
 * From is not after To does LoadSample run; it parses the boxes again, gathers the other criteria
 * and calls Report.Search, and only when a company is chosen.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Products.BusinessObjects;
using Products.DataLayer;
using System.Globalization;

namespace Products.WebPages
{
    public partial class Search : System.Web.UI.Page
    {
        /// <summary>
        /// This is created fresh on each request, so the dates set in the TextChanged handlers only
        /// last for the postback that set them; btnSearch_Click sets both again.
        /// </summary>
        private Report _report = new Report();
        private csUtilities _util = new csUtilities();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {
                    if (Session["User"] == null)
                    {
                        Response.Redirect("../WebPages/LoginPage.aspx", false);
                    }

                    PopulateDropDownList();
                }
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        private void ExceptionRedirect(Exception ex)
        {
            Response.Redirect("../WebPages/ErrorPage.aspx?ErrorMessage=" + Server.UrlEncode(ex.Message.Replace('\n', ' ')), false);
        }

        private void PopulateDropDownList()
        {
            try
            {
                PopulateCompany();
                PopulateLab();
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        private void PopulateCompany()
        {
            // Convert.ToInt32 of a missing session value gives 0. The company list gets a -1
            // placeholder first; the lab list gets none, so its first lab starts selected.
            ddlCompany.DataSource = _report.LoadCompany(Convert.ToInt32(Session["UserId"]));
            ddlCompany.DataValueField = "ID";
            ddlCompany.DataTextField = "Name";
            ddlCompany.DataBind();
            ddlCompany.Items.Insert(0, new ListItem("Please select...", "-1"));
        }

        private void PopulateLab()
        {
            ddlLab.DataSource = _report.LoadLab(Convert.ToInt32(Session["UserId"]));
            ddlLab.DataValueField = "ID";
            ddlLab.DataTextField = "Name";
            ddlLab.DataBind();

        }

        protected void txtDateFrom_TextChanged(object sender, EventArgs e)
        {
            // Dashes are turned into slashes so that both 25-12-2023 and 25/12/2023 parse as day,
            // month, year; an empty or unreadable date leaves the default.
            DateTime dateFrom;
            if (DateTime.TryParseExact(txtDateFrom.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out dateFrom))
                _report.DateFrom = dateFrom;
        }

        /// <summary>
        /// Same parsing rule as txtDateFrom_TextChanged.
        /// </summary>
        protected void txtDateTo_TextChanged(object sender, EventArgs e)
        {
            DateTime dateTo;
            if (DateTime.TryParseExact(txtDateTo.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out dateTo))
                _report.DateTo = dateTo;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The Report is new on each postback, so both dates are read from their boxes here;
                // an empty one keeps its default, the widest range.
                txtDateFrom_TextChanged(sender, e);
                txtDateTo_TextChanged(sender, e);
                // Equal to DateFrom <= DateTo; when From is later than To, nothing is searched and
                // the grid keeps what it showed.
                if (_report.DateFrom < _report.DateTo || _report.DateFrom == _report.DateTo)
                    LoadSample("");
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        public void LoadSample(string Report)
        {
            try
            {

                // Unlike the TextChanged handlers, ParseExact throws on an unreadable date, which
                // ends on the error page. An empty box gives the current time.
                DateTime dFrom = txtDateFrom.Text.Length > 0 ? DateTime.ParseExact(txtDateFrom.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault) : DateTime.Now;
                DateTime dTo = txtDateTo.Text.Length > 0 ? DateTime.ParseExact(txtDateTo.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault) : DateTime.Now;
                // True only when both boxes are filled and From falls before To plus one hour.
                // Since these parse to midnight, two equal days give From < From + 1h, so it is
                // true, and it is false whenever From is the later day.
                bool flagDate = txtDateFrom.Text.Length > 0 && txtDateTo.Text.Length > 0 && DateTime.ParseExact(txtDateFrom.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault) < DateTime.ParseExact(txtDateTo.Text.Trim().Replace('-', '/'), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault).AddHours(1);

                string byLabNo = txtLabNo.Text.Trim();
                string byRequestor = txtRequestor.Text.Trim();
                string byDescription = txtDescription.Text.Trim();
                string byOrderNo = txtOrderNumber.Text.Trim();
                string byOther = txtOther.Text.Trim();
                
                // A null or "0" value gives 0. The placeholder converts to -1, which also fails
                // the companyID > 0 test below, so no search runs.
                int companyID = ddlCompany.SelectedValue != null && ddlCompany.SelectedValue.Trim() != "0" ? Convert.ToInt32(ddlCompany.SelectedValue) : 0;
                // There is no such check on the lab id below; whatever lab is selected is passed
                // on.
                int labId = ddlLab.SelectedValue != null && ddlLab.SelectedValue.Trim() != "0" ? Convert.ToInt32(ddlLab.SelectedValue) : 0;
                // Session["User"] is passed as wfUserRole; if the session user is missing,
                // ToString throws here.
                string wfUserRole = Session["User"].ToString().Trim();

                if (companyID > 0)
                {
                    DataSet dsResult = _report.Search(false, byLabNo, byRequestor, byDescription, byOrderNo, byOther, flagDate, dFrom, dTo, companyID, labId, wfUserRole);

                    // Only the first table of the returned set is bound.
                    grvReports.DataSource = dsResult.Tables[0];
                    grvReports.DataBind();
                }
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        protected void grvReports_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                if (e.CommandName.Equals("SelectRow"))
                {
                    // The row's data key is converted to an int before going into the query
                    // string, so only a number is put there.
                    Response.Redirect("../WebPages/Result.aspx?RequestId=" + Convert.ToInt32(grvReports.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString()), false);
                }
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }
    }
}
