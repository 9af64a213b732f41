/*
 * Connects to the "Repository" database and reports whether the Documents and Sequences tables
 * exist. It returns both answers in a dictionary, and any SqlCeException is logged rather than
 * thrown.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using DataService.Misc;

namespace DataService.Data
{
    internal static class MigrationHelper
    {
        internal static Dictionary<string, bool> FirstMigrationCheck()
        {
            SqlCeConnection connection = null;

            // Both entries start false. If opening or querying fails, the caller is told that
            // neither table exists.
            var result = new Dictionary<string, bool>
            {
                { "Documents", false },
                { "Sequences", false }
            };

            try
            {
                connection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["Repository"].ConnectionString);
                connection.Open();

                var command = connection.CreateCommand();

                command.CommandText = "SELECT 1 FROM Information_Schema.Tables WHERE TABLE_NAME = 'Documents'";
                // ExecuteScalar returns null when the query yields no row, so a non-null result
                // means the table is there.
                result["Documents"] = command.ExecuteScalar() != null;

                command.CommandText = "SELECT 1 FROM Information_Schema.Tables WHERE TABLE_NAME = 'Sequences'";
                result["Sequences"] = command.ExecuteScalar() != null;
            }
            catch (SqlCeException e)
            {
                // A failure on the second query leaves the Documents result already set and
                // Sequences still false.
                Logger.LogError(e);
            }
            finally
            {
                // The connection is closed here only if it was opened. It stays null when the
                // constructor itself fails.
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }

            return result;
        }
    }
}
