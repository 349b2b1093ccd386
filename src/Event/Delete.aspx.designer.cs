namespace EventPlannerForWebForm.Event
{
    public partial class Delete
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm deleteForm;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListView C1ListView1;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem SubjectInput;
    }
}
