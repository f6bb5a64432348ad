namespace Web_FQC
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.Button btnMoreRows;

        protected global::System.Web.UI.WebControls.Button btnSingle;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMessage;
    }
}
