/*
 * Fills the inputs with one event's fields, found by the id query value, on the first request
 * only; a postback sets nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EventPlannerForWebForm.Models;
using C1.Web.Wijmo.Controls.C1ListView;

namespace EventPlannerForWebForm.Event
{
    public partial class Details : System.Web.UI.Page
    {
        protected int id;
        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                id = int.Parse(Request["id"]);

                // Find returns null for an unknown id, so the next line then throws a
                // NullReferenceException.
                EventObj eventObj = EventAction.GetEventDetail(id);
                SubjectInput.Text = eventObj.Subject;
                LocationInput.Text = eventObj.Location;
                StartInput.Text = eventObj.Start.ToString("G");
                EndInput.Text = eventObj.End.ToString("G");
                DescriptionInput.Text = eventObj.Description;
                AllDayInput.SelectedON = eventObj.AllDay;
            }
        }
    }
}
