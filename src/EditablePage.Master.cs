/*
 * Code-behind for a master page whose Page_Load is empty, so no server code runs on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace EventPlannerForWebForm
{
    public partial class EditablePage : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
