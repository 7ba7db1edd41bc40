namespace Products.WebPages
{
    public partial class Result
    {
        protected global::System.Web.UI.WebControls.DetailsView dvRequest;
    }
}
