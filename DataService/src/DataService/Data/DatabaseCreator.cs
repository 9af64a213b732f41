/*
 * Runs only on a SQLite database with no tables at all. It writes the context's model as EDMX,
 * creates one table per storage entity set from the storage types, then creates __MigrationHistory
 * and inserts every migration id in ordinal order. All of these steps share one transaction. Only
 * the last history row carries the gzip-compressed EDMX; the earlier rows get empty blobs. The
 * connection is opened and closed by CreateIfEmpty itself.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations.Infrastructure;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Calnorel.Egaiska.ServiceUtm.Migrations;

namespace DataService.Data
{
    /// <summary>
    /// The migrations start from a legacy database and cannot build a new one. An empty database
    /// therefore gets the tables of the current model and a history row for every migration, the
    /// newest carrying the current model, so that the migrations find nothing pending.
    /// </summary>
    internal static class DatabaseCreator
    {
        /// <summary>
        /// EF's default context key is the full name of the migrations configuration type; writing
        /// the history rows under that key lets the migrator recognise them as its own.
        /// </summary>
        private const string ContextKey = "Calnorel.Egaiska.ServiceUtm.Migrations.Configuration";

        internal static void CreateIfEmpty(Repository repo)
        {
            var connection = repo.Database.Connection;
            connection.Open();
            try
            {
                // Any existing table, even one outside the model, leaves the database untouched.
                if (Convert.ToInt64(Execute(connection, null, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'")) > 0)
                    return;

                // EdmxWriter puts the conceptual, storage and mapping models in one document; only
                // the storage part is read below, for table names and SQL types.
                var edmx = new StringBuilder();
                using (var writer = XmlWriter.Create(edmx))
                    EdmxWriter.WriteEdmx(repo, writer);
                var model = XDocument.Parse(edmx.ToString());

                using (var tx = connection.BeginTransaction())
                {
                    // Only storage entity sets carry a Table attribute. Each one's EntityType is
                    // matched by its last dotted segment against the EntityType elements whose
                    // parent schema has a Provider attribute, which is the storage schema. For
                    // example, "Self.Contractor" matches the storage type named Contractor.
                    foreach (var set in model.Descendants().Where(e => e.Name.LocalName == "EntitySet" && e.Attribute("Table") != null))
                    {
                        var type = model.Descendants().First(e => e.Name.LocalName == "EntityType" && e.Parent.Attribute("Provider") != null
                            && (string)e.Attribute("Name") == ((string)set.Attribute("EntityType")).Split('.').Last());
                        Execute(connection, tx, CreateTable((string)set.Attribute("Table"), type));
                    }

                    Execute(connection, tx, "CREATE TABLE \"__MigrationHistory\" (\"MigrationId\" nvarchar NOT NULL, \"ContextKey\" nvarchar NOT NULL, " +
                                            "\"Model\" blob NOT NULL, \"ProductVersion\" nvarchar NOT NULL, PRIMARY KEY (\"MigrationId\", \"ContextKey\"))");
                    // Ids come from reflection over every non-abstract IMigrationMetadata type in
                    // the migrations assembly, and are sorted ordinally so that the last one is
                    // the newest.
                    var ids = typeof(Configuration).Assembly.GetTypes()
                        .Where(t => typeof(IMigrationMetadata).IsAssignableFrom(t) && !t.IsAbstract)
                        .Select(t => ((IMigrationMetadata)Activator.CreateInstance(t)).Id)
                        .OrderBy(id => id, StringComparer.Ordinal).ToList();
                    foreach (var id in ids)
                        Execute(connection, tx, "INSERT INTO \"__MigrationHistory\" VALUES (@p0, @p1, @p2, '6.4.4')",
                            id, ContextKey, id == ids.Last() ? Compress(model) : new byte[0]);
                    // Without this commit, disposing the transaction rolls back every created
                    // table.
                    tx.Commit();
                }
            }
            finally
            {
                // Runs on the early return and on failure alike, so the connection never stays
                // open.
                connection.Close();
            }
        }

        private static object Execute(DbConnection connection, DbTransaction tx, string sql, params object[] values)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = tx;
                command.CommandText = sql;
                for (var i = 0; i < values.Length; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteScalar();
            }
        }

        private static string CreateTable(string table, XElement type)
        {
            var keys = type.Elements().First(e => e.Name.LocalName == "Key").Elements().Select(e => (string)e.Attribute("Name")).ToList();
            var columns = type.Elements().Where(e => e.Name.LocalName == "Property").Select(p =>
            {
                var name = (string)p.Attribute("Name");
                // SQLite accepts AUTOINCREMENT only on an inline INTEGER PRIMARY KEY, so a single
                // identity key column, such as Id, is declared this way.
                if (keys.Count == 1 && keys[0] == name && (string)p.Attribute("StoreGeneratedPattern") == "Identity")
                    return $"\"{name}\" INTEGER PRIMARY KEY AUTOINCREMENT";
                // The storage type name is used verbatim; NOT NULL is added only when Nullable is
                // exactly "false", so a missing attribute leaves the column nullable.
                return $"\"{name}\" {(string)p.Attribute("Type")}" + ((string)p.Attribute("Nullable") == "false" ? " NOT NULL" : "");
            }).ToList();
            // Composite keys and non-identity single keys get a table-level PRIMARY KEY over every
            // key column in order.
            if (!columns.Any(c => c.EndsWith("AUTOINCREMENT")))
                columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => $"\"{k}\"")) + ")");
            return $"CREATE TABLE \"{table}\" ({string.Join(", ", columns)})";
        }

        private static byte[] Compress(XDocument model)
        {
            using (var stream = new MemoryStream())
            {
                // The gzip stream is disposed before ToArray so that its last block and footer
                // reach the memory stream.
                using (var gzip = new GZipStream(stream, CompressionMode.Compress))
                    model.Save(gzip);
                return stream.ToArray();
            }
        }
    }
}
