/*
 * Deletes one event chosen by the id query value. The first request shows the event's subject and
 * posts the form back with the same id, and a postback deletes that id and redirects to Main.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EventPlannerForWebForm.Models;
using C1.Web.Wijmo.Controls.C1ListView;

namespace EventPlannerForWebForm.Event
{
    public partial class Delete : System.Web.UI.Page
    {
        protected int id;
        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // int.Parse throws if id is missing or is not a number.
                id = int.Parse(Request["id"]);
                EventObj eventObj = EventAction.GetEventDetail(id);
                SubjectInput.Text = eventObj.Subject;

                deleteForm.Action = "/Event/Delete.aspx?id=" + id.ToString();
            }
            else
            {
                id = int.Parse(Request["id"]);
                EventAction.Delete(id);

                Response.Redirect("../Main.aspx#appviewpage=Event/Index.aspx");
            }
        }
    }
}
