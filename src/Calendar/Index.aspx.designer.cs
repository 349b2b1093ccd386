namespace EventPlannerForWebForm.Calendar
{
    public partial class Index
    {
        protected global::System.Web.UI.WebControls.EntityDataSource EventPlannerEntityDataSource;

        protected global::C1.Web.Wijmo.Controls.C1EventsCalendar.C1EventsCalendar C1EventsCalendar1;
    }
}
