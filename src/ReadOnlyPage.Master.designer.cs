namespace EventPlannerForWebForm
{
    public partial class ReadOnlyPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder DataSourceContent;

        protected global::C1.Web.Wijmo.Controls.C1AppView.C1AppViewPage C1AppViewPage1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder AppViewPageHeader;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder AppViewPageContent;
    }
}
