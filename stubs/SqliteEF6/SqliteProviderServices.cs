// Stands in for SQL Server under Entity Framework 6: provider services (create, exists, commands) over Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqliteEF6
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        static SqliteProviderServices()
        {
            DbInterception.Add(new ForeignKeysOn());
        }

        /// <summary>
        /// The token is fixed whatever the connection; SQL Server's provider derives its token from
        /// the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => SqliteProviderManifest.Token;

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqliteProviderManifest.Instance;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SqliteCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        // Opening creates an empty file, so the database exists only once it holds tables.
        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            Convert.ToInt64(Run(connection, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", true)) > 0;

        /// <summary>
        /// The command timeout is ignored here and in DbDatabaseExists; SQL Server's provider
        /// applies it to the commands it runs.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            Run(connection, DbCreateDatabaseScript(SqliteProviderManifest.Token, storeItemCollection), false);

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var sets = storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()).ToList();
            var sql = new StringBuilder();
            foreach (var set in sets)
            {
                var lines = set.ElementType.Properties.Select(Column).ToList();
                if (!set.ElementType.Properties.Any(p => p.IsStoreGeneratedIdentity))
                    lines.Add("PRIMARY KEY (" + Names(set.ElementType.KeyProperties) + ")");
                foreach (var fk in storeItemCollection.GetItems<AssociationType>().Select(a => a.Constraint).Where(c => c != null && c.ToRole.GetEntityType() == set.ElementType))
                    lines.Add("FOREIGN KEY (" + Names(fk.ToProperties) + ") REFERENCES " + SqlGenerator.Quote(SqlGenerator.Table(sets.First(s => s.ElementType == fk.FromRole.GetEntityType()))) +
                        " (" + Names(fk.FromProperties) + ")" + (fk.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : ""));
                sql.Append("CREATE TABLE " + SqlGenerator.Quote(SqlGenerator.Table(set)) + " (\n  " + string.Join(",\n  ", lines) + "\n);\n");
            }
            return sql.ToString();
        }

        // An identity key becomes SQLite's auto-increment rowid; text compares without case, as under SQL Server's default collation.
        static string Column(EdmProperty p) => SqlGenerator.Quote(p.Name) + " " + (p.IsStoreGeneratedIdentity ? "INTEGER PRIMARY KEY AUTOINCREMENT" :
            p.TypeUsage.EdmType.Name + (p.PrimitiveType.PrimitiveTypeKind == PrimitiveTypeKind.String ? " COLLATE NOCASE" : "") + (p.Nullable ? "" : " NOT NULL"));

        static string Names(IEnumerable<EdmProperty> properties) => string.Join(", ", properties.Select(p => SqlGenerator.Quote(p.Name)));

        static object Run(DbConnection connection, string sql, bool scalar)
        {
            var opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        // SQL Server enforces foreign keys always; SQLite only when each connection asks for it before any transaction.
        sealed class ForeignKeysOn : IDbConnectionInterceptor
        {
            public void Opened(DbConnection c, DbConnectionInterceptionContext i)
            {
                if (!(c is SqliteConnection) || c.State != ConnectionState.Open) return;
                using (var command = c.CreateCommand())
                {
                    command.CommandText = "PRAGMA foreign_keys = ON";
                    command.ExecuteNonQuery();
                }
            }
            public void Opening(DbConnection c, DbConnectionInterceptionContext i) { }
            public void BeginningTransaction(DbConnection c, BeginTransactionInterceptionContext i) { }
            public void BeganTransaction(DbConnection c, BeginTransactionInterceptionContext i) { }
            public void Closing(DbConnection c, DbConnectionInterceptionContext i) { }
            public void Closed(DbConnection c, DbConnectionInterceptionContext i) { }
            public void ConnectionStringGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void ConnectionStringGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void ConnectionStringSetting(DbConnection c, DbConnectionPropertyInterceptionContext<string> i) { }
            public void ConnectionStringSet(DbConnection c, DbConnectionPropertyInterceptionContext<string> i) { }
            public void ConnectionTimeoutGetting(DbConnection c, DbConnectionInterceptionContext<int> i) { }
            public void ConnectionTimeoutGot(DbConnection c, DbConnectionInterceptionContext<int> i) { }
            public void DatabaseGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void DatabaseGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void DataSourceGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void DataSourceGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void Disposing(DbConnection c, DbConnectionInterceptionContext i) { }
            public void Disposed(DbConnection c, DbConnectionInterceptionContext i) { }
            public void EnlistingTransaction(DbConnection c, EnlistTransactionInterceptionContext i) { }
            public void EnlistedTransaction(DbConnection c, EnlistTransactionInterceptionContext i) { }
            public void ServerVersionGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void ServerVersionGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
            public void StateGetting(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i) { }
            public void StateGot(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i) { }
        }
    }
}
