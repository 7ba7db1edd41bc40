/*
 * Sends any exception raised while the page loads to the error page. The message and stack trace
 * go into the query string with newlines turned to spaces and URL-encoded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace CMS.WebPages
{
    public partial class cmsCalendar : System.Web.UI.Page
    {
        static DataTable _dTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {

                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        private void ExceptionRedirect(Exception ex)
        {
            // Passing false means Redirect does not end the response with a thread abort, so no
            // new exception is thrown from inside the catch block.
            Response.Redirect("../WebPages/ErrorPage.aspx?ErrorMessage=" + Server.UrlEncode(ex.Message.Replace('\n', ' ') + ex.StackTrace.Replace('\n', ' ')), false);


        }
    }
}
