/*
 * Maintains hierarchy records at three levels (Division, Department and Class) through one form
 * and a grid, with a Hierarchy business object doing every load and save. A first load fills the
 * level list and binds the grid. Clicking a grid row posts back a SelectRow command that copies
 * that record into the form and switches the main button to update mode. Picking a level refills
 * the parent list for that level. The button caption decides whether a save inserts or updates,
 * after which the form is cleared and the grid rebound; typing in the search box filters the grid
 * by name.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Products.BusinessObjects;
using Products.DataLayer;

namespace Products.WebPages
{
    public partial class Prod_Hierarchy : System.Web.UI.Page
    {
        /// <summary>
        /// Built anew with each page instance, so its properties last only for one request; each
        /// handler sets the values it needs before calling into it.
        /// </summary>
        private Hierarchy _hierarchy = new Hierarchy();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {
                    // The return below is needed because Redirect with false lets the request go
                    // on, and the calls after it read Session["User"].ToString(), which would
                    // throw on null.
                    if (Session["User"] == null)
                    {
                        Response.Redirect("../WebPages/LoginPage.aspx", false);
                        return;
                    }

                    PopulateLevels();
                    LoadHierarchies(Session["User"].ToString().Trim());                    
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

        private void PopulateClassParent()
        {
            // LoadParent runs with Level set to Class and Name set to the chosen level text. A
            // "Please select..." entry with value -1 then goes first, so no parent is picked by
            // default.
            _hierarchy.Level = "Class";
            _hierarchy.Name = cmbLevel.SelectedItem.Text;
            cmbParent.DataSource = _hierarchy.LoadParent();
            cmbParent.DataTextField = "Name";
            cmbParent.DataValueField = "ID";
            cmbParent.DataBind();
            cmbParent.Items.Insert(0, new ListItem("Please select...", "-1"));
        }

        /// <summary>
        /// Same as PopulateClassParent but with Level set to Department.
        /// </summary>
        private void PopulateDepartmentParent()
        {
            _hierarchy.Level = "Department";
            _hierarchy.Name = cmbLevel.SelectedItem.Text;
            cmbParent.DataSource = _hierarchy.LoadParent();
            cmbParent.DataTextField = "Name";
            cmbParent.DataValueField = "ID";
            cmbParent.DataBind();
            cmbParent.Items.Insert(0, new ListItem("Please select...", "-1"));
        }

        /// <summary>
        /// Same as PopulateClassParent but with Level set to Division.
        /// </summary>
        private void PopulateDivisionParent()
        {
            _hierarchy.Level = "Division";
            _hierarchy.Name = cmbLevel.SelectedItem.Text;
            cmbParent.DataSource = _hierarchy.LoadParent();
            cmbParent.DataTextField = "Name";
            cmbParent.DataValueField = "ID";
            cmbParent.DataBind();
            cmbParent.Items.Insert(0, new ListItem("Please select...", "-1"));
        }

        private void PopulateLevels()
        {
            // Inserting plain strings makes each item's value equal its text, so SelectedValue
            // gives "Division", "Department" or "Class". That is what the save stores and what
            // LoadHierarchyDetails compares against.
            cmbLevel.Items.Insert(0, "Please select...");
            cmbLevel.Items.Insert(1, "Division");
            cmbLevel.Items.Insert(2, "Department");
            cmbLevel.Items.Insert(3, "Class");
        }

        private void LoadHierarchies(string user)
        {
            try
            {   
                // The grid always shows the full result of GetAllHierarchies; filtering happens
                // only in SearchText.
                grvHierarchy.DataSource = _hierarchy.GetAllHierarchies();
                grvHierarchy.DataBind();
            }
            catch (Exception ex)
            {
                // The exception goes on to the calling handler's catch, which sends it to the
                // error page.
                throw ex;
            }
        }

        private void ExceptionRedirect(Exception ex)
        {
            // Only the message is passed, flattened to one line.
            Response.Redirect("../WebPages/ErrorPage.aspx?ErrorMessage=" + Server.UrlEncode(ex.Message.Replace('\n', ' ')), false);
        }

        protected void btnAddHierarchy_Click(object sender, EventArgs e)
        {
            try
            {
                // The button caption holds the form's mode. "Add" inserts a new record; "Save
                // Update" (set by grvHierarchy_RowCommand) updates the record picked from the
                // grid.
                if(btnAddHierarchy.Text == "Add")
                { //add
                                
                // If the placeholder is still selected, ParentId becomes -1; a non-numeric value
                // throws and ends on the error page.
                _hierarchy.ParentId = Convert.ToInt32(cmbParent.SelectedValue.Trim());
                _hierarchy.Name = txtHierarchyName.Text;
                _hierarchy.Code = txtHierarchyCode.Text;
                _hierarchy.Description = txtDesc.Text;
                _hierarchy.Level = cmbLevel.SelectedValue.Trim();
                // DateCreated is set only on insert; the update branch leaves it unset.
                _hierarchy.DateCreated = DateTime.Now;
                _hierarchy.User = Session["User"].ToString().Trim();
                _hierarchy.Flag = 'I';
                _hierarchy.UpdateInsertRetrieveRecord();

                ClearFields();
                LoadHierarchies(Session["User"].ToString().Trim());
                cpxNewCatPanel.Collapsed = false;
                cpxNewCatPanel.ClientState = "true";
                }
                else if(btnAddHierarchy.Text == "Save Update")
                { //update
                // lblId holds the id written by LoadHierarchyDetails. If it is empty,
                // Convert.ToInt32("") throws a FormatException and the page goes to the error
                // page.
                _hierarchy.Id = Convert.ToInt32(lblId.Text);
                _hierarchy.ParentId = Convert.ToInt32(cmbParent.SelectedValue.Trim());
                _hierarchy.Name = txtHierarchyName.Text;
                _hierarchy.Code = txtHierarchyCode.Text;
                _hierarchy.Description = txtDesc.Text;
                _hierarchy.Level = cmbLevel.SelectedValue.Trim();
                _hierarchy.User = Session["User"].ToString().Trim();
                _hierarchy.Flag = 'U';
                _hierarchy.UpdateInsertRetrieveRecord();

                ClearFields();
                LoadHierarchies(Session["User"].ToString().Trim());
                // Returns the form to insert mode once the update is saved.
                btnAddHierarchy.Text = "Add";
                cpxNewCatPanel.Collapsed = false;
                cpxNewCatPanel.ClientState = "true";

                }
                // Runs whatever the caption was, so the grid is refreshed even when neither branch
                // matched.
                LoadHierarchies(Session["User"].ToString().Trim());
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        /// <summary>
        /// Setting SelectedIndex to -1 clears the selection, so each list shows its first item
        /// again. Emptying lblId detaches the form from any record.
        /// </summary>
        protected void ClearFields()
        {
            txtHierarchyName.Text = "";
            txtHierarchyCode.Text = "";
            txtDesc.Text = "";
            lblId.Text = "";
            cmbLevel.SelectedIndex = -1;
            cmbParent.SelectedIndex = -1;
        }

        protected void grvHierarchy_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                // SelectRow comes from the row onclick script built in OnRowDataBound. The
                // argument is the row index, used to look up that row's data key, the record id.
                if(e.CommandName.Equals("SelectRow"))
                {
                    btnAddHierarchy.Text = "Save Update";
                    LoadHierarchyDetails(Convert.ToInt32(grvHierarchy.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                ExceptionRedirect(ex);
            }
        }

        private void LoadHierarchyDetails(int id)
        {
           
            lblId.Text = id.ToString();
            // InitializeById fills _hierarchy. An Id of 0 or less afterwards counts as not found,
            // and only lblId has been changed.
            _hierarchy.InitializeById(id);

            if (_hierarchy.Id > 0)
            {
                txtHierarchyName.Text = _hierarchy.Name.Trim();
                txtHierarchyCode.Text = _hierarchy.Code.Trim();
                txtDesc.Text = _hierarchy.Description.Trim();
                // This must match one of the level items; a value not in the list throws, and
                // grvHierarchy_RowCommand's catch turns that into the error page.
                cmbLevel.SelectedValue = _hierarchy.Level.Trim();

                // The parent list has to be refilled for the level before the stored parent id can
                // be selected in it.
                if (cmbLevel.SelectedValue == "Division")               
                {
                    PopulateDivisionParent();
                    cmbParent.SelectedValue = _hierarchy.GetParent(id).ToString();
                }
                else if (cmbLevel.SelectedValue == "Class")
                {
                    PopulateClassParent();
                    cmbParent.SelectedValue = _hierarchy.GetParent(id).ToString();
                }
                else if (cmbLevel.SelectedValue == "Department")
                {
                    PopulateDepartmentParent();
                    cmbParent.SelectedValue = _hierarchy.GetParent(id).ToString();
                }
                // Switches the form's panel extender into its edit-mode state on both the server
                // and the client.
                cpxNewCatPanel.Collapsed = true;
                cpxNewCatPanel.ClientState = "false";
            }
        }

        protected void grvHierarchy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Any other text, including the placeholder, loads the Division parents.
            if (cmbLevel.SelectedItem.Text == "Class")
            {
                PopulateClassParent();
            }
            else if (cmbLevel.SelectedItem.Text == "Department")
            {
                PopulateDepartmentParent();
            }
            else
                PopulateDivisionParent();
        }

        /// <summary>
        /// Makes a whole data row clickable. The onclick script posts back to the grid with
        /// "SelectRow$" plus the row index (row 3 gives "SelectRow$3"), which the GridView raises
        /// as a SelectRow RowCommand with "3" as its argument.
        /// </summary>
        protected void OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // set the onclick handler using client-script.
                e.Row.Attributes["onclick"] = Page.ClientScript.GetPostBackClientHyperlink(
                    this.grvHierarchy, "SelectRow$" + e.Row.RowIndex);

                // set the tooltip.
                e.Row.ToolTip = "Click to select this row.";
            }
        }

        /// <summary>
        /// Drops any selected record and returns the form to insert mode.
        /// </summary>
        protected void btnClearHierachy_Click(object sender, EventArgs e)
        {
            btnAddHierarchy.Text = "Add";
            ClearFields();
            cpxNewCatPanel.Collapsed = false;
            cpxNewCatPanel.ClientState = "true";
        }

        protected void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The column to search comes from a CommandName attribute on the sending text box, so
            // that attribute must be present.
            TextBox txtSearch = (TextBox)(sender);
            string commandName = txtSearch.Attributes["CommandName"].ToString();

            SearchText(commandName);
        }

        private void SearchText(string commandName)
        {
            // Only "Name" is handled; any other command name leaves the grid as it is.
            if (commandName == "Name")
            {
                DataView dv = new DataView(_hierarchy.GetAllHierarchies());
                string expression = null;

                // With empty search text no RowFilter is set, so every record is shown.
                if (!string.IsNullOrEmpty(txtSearch.Text))
                {
                    // Single quotes are doubled so the text can sit in a quoted RowFilter literal,
                    // for example O'Neil becomes O''Neil; the wildcards * and % and the brackets are
                    // put in brackets so that they match as themselves.
                    expression = string.Format(" '%{0}%'", Regex.Replace(txtSearch.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]"));
                    // For the text ab this gives "[Name] like '%ab%'", which matches names
                    // containing ab anywhere.
                    dv.RowFilter = "[Name] like" + expression;
                }
                grvHierarchy.DataSource = dv;
                grvHierarchy.DataBind();
            }
        }
    }
}
