/*
 * Looks up the trimmed user name in the Users table. On a match it stores the name and ID in the
 * session, which other pages test, and shows the link panel; otherwise it shows a message.
 */
using System;
using System.Data;
using Products.DataLayer;

namespace Products.WebPages
{
    /// <summary>
    /// Sign-in stand-in: a user name found in the Users table sets Session["User"] and Session["UserId"].
    /// </summary>
    public partial class LoginPage : System.Web.UI.Page
    {
        private csUtilities _util = new csUtilities();

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            DataTable dtbl = _util.GetDataTable("SELECT ID, UserName FROM Users WHERE UserName = @p0", txtUserName.Text.Trim());
            if (dtbl.Rows.Count == 0)
            {
                lblMessage.Text = "Unknown user name.";
                return;
            }
            Session["User"] = dtbl.Rows[0]["UserName"].ToString();
            // Stored as a boxed int, so a reader must cast it back to int.
            Session["UserId"] = Convert.ToInt32(dtbl.Rows[0]["ID"]);
            lblMessage.Text = "";
            pnlLinks.Visible = true;
        }
    }
}
