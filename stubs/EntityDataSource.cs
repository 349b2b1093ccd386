// Stand-in for System.Web.Entity's EntityDataSource, which Mono lacks and no EF 6 build of is served:
// a data source control that selects the entities of one entity set from the context its page hands it.
using System.Collections;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace System.Web.UI.WebControls
{
    /// <summary>
    /// Raises ContextCreating on each select and returns the entities of EntitySetName from the context
    /// that the handler puts in the event args.
    /// </summary>
    public class EntityDataSource : DataSourceControl
    {
        public string EntitySetName { get; set; }

        public event EventHandler<EntityDataSourceContextCreatingEventArgs> ContextCreating;

        protected override DataSourceView GetView(string viewName)
        {
            return new EntityDataSourceView(this);
        }

        private class EntityDataSourceView : DataSourceView
        {
            private readonly EntityDataSource owner;

            public EntityDataSourceView(EntityDataSource owner) : base(owner, "DefaultView")
            {
                this.owner = owner;
            }

            protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
            {
                var args = new EntityDataSourceContextCreatingEventArgs();
                owner.ContextCreating?.Invoke(owner, args);
                using (args.Context)
                {
                    return args.Context.CreateQuery<object>(owner.EntitySetName).ToList();
                }
            }
        }
    }

    /// <summary>
    /// Carries the context that a ContextCreating handler supplies.
    /// </summary>
    public class EntityDataSourceContextCreatingEventArgs : EventArgs
    {
        public ObjectContext Context { get; set; }
    }
}
