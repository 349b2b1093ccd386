/*
 * Serves the form for a new event. The first request fills the inputs from the defaults of
 * EventAction.Create and points the form back at this page. A postback builds a fresh event from
 * the posted text, saves it through EventAction.Add and redirects to Main.aspx with
 * Event/Index.aspx in the fragment. The work runs in Page_PreRenderComplete, after posted values
 * have been loaded into the controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EventPlannerForWebForm.Models;
using C1.Web.Wijmo.Controls.C1ListView;

namespace EventPlannerForWebForm.Event
{
    public partial class Create : System.Web.UI.Page
    {
        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                EventObj eventObj = EventAction.Create();
                SubjectInput.Text = eventObj.Subject;
                LocationInput.Text = eventObj.Location;
                StartInput.Text = eventObj.Start.ToString("G");
                EndInput.Text = eventObj.End.ToString("G");
                DescriptionInput.Text = eventObj.Description;
                AllDayInput.SelectedON = eventObj.AllDay;

                createForm.Action = "/Event/Create.aspx";
            }
            else
            {
                EventObj eventObj = EventAction.Create();
                eventObj.Subject = SubjectInput.Text;
                eventObj.Location = LocationInput.Text;
                // DateTime.Parse uses the current culture, which matches the "G" format written on
                // first load; text it cannot parse throws.
                eventObj.Start = DateTime.Parse(StartInput.Text);
                eventObj.End = DateTime.Parse(EndInput.Text);
                eventObj.Description = DescriptionInput.Text;
                eventObj.AllDay = AllDayInput.SelectedON;

                EventAction.Add(eventObj);

                Response.Redirect("../Main.aspx#appviewpage=Event/Index.aspx");
            }
        }
    }
}
