using System;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EventPlannerForWebForm.Calendar
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Gives the EntityDataSource a fresh context from GetEventDb, unwrapped to the ObjectContext
        /// it requires.
        /// </summary>
        protected void EventPlannerEntityDataSource_ContextCreating(object sender, EntityDataSourceContextCreatingEventArgs e)
        {
            e.Context = ((IObjectContextAdapter)Models.EventAction.GetEventDb()).ObjectContext;
        }
    }
}
