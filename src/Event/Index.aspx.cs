/*
 * Lists every stored event as a link labelled with its subject that leads to the details page for
 * its id; items are built only on the first request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using C1.Web.Wijmo.Controls.C1ListView;
using EventPlannerForWebForm.Models;

namespace EventPlannerForWebForm.Event
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                foreach (var eventObj in EventAction.GetEvents())
                {
                    C1ListViewLinkItem item = new C1ListViewLinkItem();
                    item.Text = eventObj.Subject;
                    item.NavigateUrl = "/Event/Details.aspx?id=" + eventObj.Id;
                    C1ListView1.Items.Add(item);
                }
            }
        }
    }
}
