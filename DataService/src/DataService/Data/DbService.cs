/*
 * Finds the SQL Server Compact database file named by the "Repository" connection string and
 * copies it to a backup beside it. BackupDb calls GetPathToDb, which logs the connection string
 * with any password masked, replaces |DataDirectory| with a real folder and returns the Data
 * Source value.
 */
namespace DataService.Data
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Text.RegularExpressions;

    using DataService.Misc;

    public class DbService
    {
        public static void BackupDb()
        {
            // If the connection string has no Data Source, this path comes back empty.
            var pathToDb = GetPathToDb();

            Logger.LogMessage("Path to DB: " + pathToDb);

            // There is nothing to copy before the database has been created, so a missing file
            // makes this method return quietly.
            if (!File.Exists(pathToDb))
            {
                return;
            }

            // The backup is written as "<path>.bak", and the true argument overwrites an earlier
            // backup.
            File.Copy(pathToDb, pathToDb + ".bak", true);
        }

        /// <summary>
        /// Reads the Data Source from the "Repository" connection string and expands
        /// |DataDirectory|, falling back to the application's base directory, as SQLite does.
        /// </summary>
        public static string GetPathToDb()
        {
            var connectionString = ConfigurationManager.ConnectionStrings["Repository"].ConnectionString;
            // Trailing slashes are trimmed so that "|DataDirectory|\db.sdf" does not end up with a
            // doubled separator.
            var dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory")?.ToString() ?? AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            var passwordRegex = new Regex(@"(password|pwd)\s*=[^;]*", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            // $1 keeps the key as it was written, so "Pwd=abc;" is logged as "Pwd=***;".
            Logger.LogMessage("Connection string: " + passwordRegex.Replace(connectionString, "$1=***"));
            Logger.LogMessage("DataDirectory: " + dataDirectory);
            var dataSourceRegex = new Regex(@"Data\sSource=(.+?)(?:;|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
            // The lazy group stops at the first ';' or at the end. For example, "Data
            // Source=|DataDirectory|\db.sdf;Max Database Size=256" with the folder X:\app gives
            // X:\app\db.sdf.
            var dataSource = dataSourceRegex.Match(connectionString).Groups[1].Value.Replace("|DataDirectory|", dataDirectory);
            return dataSource;
        }
    }

}
