namespace EventPlannerForWebForm.Event
{
    public partial class Edit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm editForm;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListView C1ListView1;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem SubjectInput;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem LocationInput;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem StartInput;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem EndInput;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewInputItem DescriptionInput;

        protected global::C1.Web.Wijmo.Controls.C1ListView.C1ListViewFlipSwitchItem AllDayInput;
    }
}
