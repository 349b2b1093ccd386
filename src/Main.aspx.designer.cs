namespace EventPlannerForWebForm
{
    public partial class Main
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::C1.Web.Wijmo.Controls.C1AppView.C1AppView C1AppView1;
    }
}
