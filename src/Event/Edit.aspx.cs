/*
 * Edits one event chosen by the id query value. The first request fills the inputs from the stored
 * event and points the form at the same id. A postback reloads that event, copies the posted
 * values onto it, saves it through EventAction.Edit and redirects to Main.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EventPlannerForWebForm.Models;
using C1.Web.Wijmo.Controls.C1ListView;

namespace EventPlannerForWebForm.Event
{
    public partial class Edit : System.Web.UI.Page
    {
        /// <summary>
        /// Each request gets a new page instance, so this field does not carry over and is loaded
        /// again in each branch.
        /// </summary>
        EventObj detail;
        protected int id;
        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                id = int.Parse(Request["id"]);
                detail = EventAction.GetEventDetail(id);

                SubjectInput.Text = detail.Subject;
                LocationInput.Text = detail.Location;
                StartInput.Text = detail.Start.ToString("G");
                EndInput.Text = detail.End.ToString("G");
                DescriptionInput.Text = detail.Description;
                AllDayInput.SelectedON = detail.AllDay;

                // Keeps the id in the post URL, because the postback branch reads it from Request
                // again.
                editForm.Action = "/Event/Edit.aspx?id=" + id.ToString();

            }
            else
            {
                id = int.Parse(Request["id"]);

                // Reloads the tracked entity from the request's context and overwrites it with posted
                // values.
                detail = EventAction.GetEventDetail(id);
                detail.Subject = SubjectInput.Text;
                detail.Location = LocationInput.Text;
                detail.Start = DateTime.Parse(StartInput.Text);
                detail.End = DateTime.Parse(EndInput.Text);
                detail.Description = DescriptionInput.Text;
                detail.AllDay = AllDayInput.SelectedON;

                EventAction.Edit(detail);

                Response.Redirect("../Main.aspx#appviewpage=Event/Index.aspx");
            }
        }
    }
}
