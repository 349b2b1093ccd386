namespace EventPlannerForWebForm.Event
{
    public partial class Index
    {
        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListView C1ListView1;
    }
}
