// Stand-in for the AjaxControlToolkit, which no package registry here serves. It holds only the
// controls and members the site's code and markup use, drawn as plain server-side HTML.
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>Hides its target panel when collapsed; a click on the header toggles it in the browser.</summary>
    public class CollapsiblePanelExtender : Control
    {
        public string TargetControlID { get; set; }
        public string ExpandControlID { get; set; }
        public string CollapseControlID { get; set; }
        public bool Collapsed { get; set; }

        /// <summary>"true" or "false" from the browser or the page; when set it decides over Collapsed.</summary>
        public string ClientState { get; set; }

        private string StateFieldName { get { return UniqueID + "_ClientState"; } }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (Page.IsPostBack && ClientState == null)
                ClientState = Page.Request.Form[StateFieldName];
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            bool collapsed = ClientState == "true" || (ClientState != "false" && Collapsed);
            ClientState = collapsed ? "true" : "false";
            var target = (System.Web.UI.WebControls.WebControl)NamingContainer.FindControl(TargetControlID);
            target.Style["display"] = collapsed ? "none" : "";
            string toggle = string.Format(
                "var t=document.getElementById('{0}'),s=document.getElementById('{1}');" +
                "s.value=t.style.display=='none'?'false':'true';t.style.display=s.value=='true'?'none':'';",
                target.ClientID, ClientID + "_ClientState");
            foreach (string id in new[] { ExpandControlID, CollapseControlID })
                if (!string.IsNullOrEmpty(id))
                    ((System.Web.UI.WebControls.WebControl)NamingContainer.FindControl(id)).Attributes["onclick"] = toggle;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" id=\"{0}_ClientState\" name=\"{1}\" value=\"{2}\" />", ClientID, StateFieldName, ClientState);
        }
    }

    /// <summary>Tied to a text box for picking a date; this stand-in draws nothing, dates are typed.</summary>
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
    }

    /// <summary>Holds TabPanels, each shown under its header text.</summary>
    public class TabContainer : Control
    {
    }

    public class TabPanel : Control
    {
        public string HeaderText { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"{0}\"><h3>{1}</h3>", ClientID, System.Web.HttpUtility.HtmlEncode(HeaderText));
            base.Render(writer);
            writer.Write("</div>");
        }
    }
}
