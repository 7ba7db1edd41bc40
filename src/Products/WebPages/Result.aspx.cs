/*
 * Binds one request, chosen by the RequestId query value, to a details view, and sends any user
 * without a session name to the login page.
 */
using System;
using Products.BusinessObjects;

namespace Products.WebPages
{
    /// <summary>Shows the request that Search opens as Result.aspx?RequestId=N.</summary>
    public partial class Result : System.Web.UI.Page
    {
        private Report _report = new Report();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Session["User"] == null)
                {
                    Response.Redirect("../WebPages/LoginPage.aspx", false);
                    return;
                }

                // A missing RequestId converts to 0, which asks for ID 0.
                dvRequest.DataSource = _report.LoadRequest(Convert.ToInt32(Request.QueryString["RequestId"]));
                dvRequest.DataBind();
            }
            catch (Exception ex)
            {
                // Newlines become spaces and the message is URL-encoded for the query string;
                // false lets the request finish without ending the response at once.
                Response.Redirect("../WebPages/ErrorPage.aspx?ErrorMessage=" + Server.UrlEncode(ex.Message.Replace('\n', ' ')), false);
            }
        }
    }
}
