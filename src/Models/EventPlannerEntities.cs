/*
 * Entity Framework context that exposes events; its constructor creates the database if it does
 * not exist.
 */
using System.Web;
using System.Data.Entity;

namespace EventPlannerForWebForm.Models
{
    public class EventPlannerEntities:DbContext
    {
        public EventPlannerEntities()
        {
            base.Database.CreateIfNotExists();
        }
        public DbSet<EventObj> Events { get; set; }    
    }
}
