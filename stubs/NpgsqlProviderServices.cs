// Stand-in EF 6 provider for PostgreSQL, of which none is served: writes PostgreSQL SQL for the command trees
// the site produces and hands it on to Npgsql. It borrows SQL Server's manifest and maps its store types.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Linq;
using Npgsql;

namespace Stubs
{
    /// <summary>
    /// Registered in Web.config for the invariant name Npgsql.
    /// </summary>
    public class NpgsqlProviderServices : DbProviderServices
    {
        public static NpgsqlProviderServices Instance { get; } = new NpgsqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // A real PostgreSQL provider supplies its own manifest of PostgreSQL types. This one
            // hands back SQL Server's, so the model's store types are SQL Server names that
            // StoreType later rewrites.
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.AddWithValue(parameter.Key, DBNull.Value);
            }
            command.CommandText = Sql(commandTree, command);
            return CreateCommandDefinition(command);
        }

        private static string Sql(DbCommandTree tree, NpgsqlCommand command)
        {
            if (tree is DbQueryCommandTree query)
            {
                return Sql(query.Query, command);
            }
            var target = ((DbModificationCommandTree)tree).Target;
            var table = Table(target.Expression) + " AS " + Quote(target.VariableName);
            if (tree is DbInsertCommandTree insert)
            {
                return "INSERT INTO " + table + " (" + string.Join(", ", insert.SetClauses.Select(s => Column(s)))
                    + ") VALUES (" + string.Join(", ", insert.SetClauses.Select(s => Sql(((DbSetClause)s).Value, command)))
                    + ")" + (insert.Returning == null ? "" : " RETURNING "
                    + string.Join(", ", ((DbNewInstanceExpression)insert.Returning).Arguments.Select(a => Sql(a, command))));
            }
            if (tree is DbUpdateCommandTree update)
            {
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Select(s => Column(s) + " = " + Sql(((DbSetClause)s).Value, command)))
                    + " WHERE " + Sql(update.Predicate, command);
            }
            return "DELETE FROM " + table + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate, command);
        }

        private static string Sql(DbExpression expression, NpgsqlCommand command)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + Table(expression);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)expression;
                    var row = (DbNewInstanceExpression)project.Projection;
                    var names = ((RowType)row.ResultType.EdmType).Properties;
                    return "SELECT " + string.Join(", ", row.Arguments.Select((a, i) => Sql(a, command) + " AS " + Quote(names[i].Name)))
                        + From(project.Input, command);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)expression;
                    return "SELECT *" + From(filter.Input, command) + " WHERE " + Sql(filter.Predicate, command);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)expression;
                    return "SELECT * FROM (" + Sql(limit.Argument, command) + ") AS \"Limit\" LIMIT " + Sql(limit.Limit, command);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)expression;
                    return Sql(property.Instance, command) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)expression).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)expression).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "@constant" + command.Parameters.Count;
                    command.Parameters.AddWithValue(name, ((DbConstantExpression)expression).Value);
                    return name;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals:
                    var comparison = (DbComparisonExpression)expression;
                    return "(" + Sql(comparison.Left, command) + " = " + Sql(comparison.Right, command) + ")";
                default:
                    // Only the kinds listed above are written as SQL. A join, sort, other
                    // comparison or any further kind throws here, where a full provider would
                    // translate it.
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        private static string From(DbExpressionBinding input, NpgsqlCommand command)
        {
            return " FROM (" + Sql(input.Expression, command) + ") AS " + Quote(input.VariableName);
        }

        private static string Column(DbModificationClause clause)
        {
            return Quote(((DbPropertyExpression)((DbSetClause)clause).Property).Property.Name);
        }

        private static string Table(DbExpression scan)
        {
            var set = ((DbScanExpression)scan).Target;
            return Quote(set.Table ?? set.Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static IEnumerable<EntitySet> EntitySets(StoreItemCollection storeItemCollection)
        {
            return storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>());
        }

        /// <summary>
        /// The database counts as there when every table of the model is.
        /// </summary>
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var tables = EntitySets(storeItemCollection).Select(set => set.Table ?? set.Name).ToArray();
            return (long)Execute(connection, "SELECT count(*) FROM pg_tables WHERE tablename = ANY(@tables)", tables) == tables.Length;
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // Only the tables are created, inside the database the connection already points to.
            // No CREATE DATABASE is issued, unlike a full provider.
            Execute(connection, DbCreateDatabaseScript(null, storeItemCollection), null);
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return string.Concat(EntitySets(storeItemCollection).Select(set => "CREATE TABLE " + Quote(set.Table ?? set.Name) + " ("
                + string.Join(", ", set.ElementType.Properties.Select(p => Quote(p.Name) + " " + StoreType(p)))
                + ", PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(k => Quote(k.Name))) + "));\n"));
        }

        private static string StoreType(EdmProperty property)
        {
            var name = property.TypeName;
            return property.IsStoreGeneratedIdentity ? "serial" : name.Contains("char") ? "text" : name.Contains("binary") ? "bytea"
                : name == "bit" ? "boolean" : name.StartsWith("datetime") ? "timestamp" : name;
        }

        private static object Execute(DbConnection connection, string sql, string[] tables)
        {
            var closed = connection.State == ConnectionState.Closed;
            if (closed)
            {
                connection.Open();
            }
            try
            {
                using (var command = new NpgsqlCommand(sql, (NpgsqlConnection)connection))
                {
                    command.Parameters.AddWithValue("tables", (object)tables ?? DBNull.Value);
                    return command.ExecuteScalar();
                }
            }
            finally
            {
                if (closed)
                {
                    connection.Close();
                }
            }
        }
    }
}
