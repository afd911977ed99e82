using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace CaldeRa.Clozapine.Data.Sql
{
    /// <summary>
    /// Creates the registry's schema in a new database. The SQLite provider makes no tables itself,
    /// so the host's start (and the tests) call EnsureCreated before the first TalmevikContext is used.
    /// </summary>
    public static class DatabaseInitializer
    {
        /// <summary>
        /// The connection string name TalmevikContext reads from the host's config.
        /// </summary>
        public const string ConnectionStringName = "TalmevikContext";

        /// <summary>
        /// Runs the embedded Schema.sql and then SeedData.sql, in one transaction, when the database
        /// has no tables (a missing file is created). Without a connection string, the one named
        /// TalmevikContext in the host's config is used. Returns true when the scripts ran.
        /// </summary>
        public static bool EnsureCreated(string connectionString = null)
        {
            if (connectionString == null)
            {
                connectionString = ConfigurationManager.ConnectionStrings[ConnectionStringName].ConnectionString;
            }

            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (var count = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", connection))
                {
                    if ((long)count.ExecuteScalar() > 0)
                    {
                        return false;
                    }
                }

                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var script in new[] { "Schema.sql", "SeedData.sql" })
                    {
                        using (var command = new SQLiteCommand(ReadScript(script), connection, transaction))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    transaction.Commit();
                }
            }

            return true;
        }

        private static string ReadScript(string name)
        {
            var assembly = typeof(DatabaseInitializer).Assembly;
            using (var stream = assembly.GetManifestResourceStream("CaldeRa.Clozapine.Data.Sql.Database." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
