/*
 * Checks how DbService builds the database path and backs the file up, and how Logger formats
 * nested errors, each test working in a fresh temp folder. The constructor creates that folder and
 * points Logger.LogPath into it. Dispose clears the process-wide DataDirectory value and removes
 * the folder, so the next test in the shared Database collection starts with no override in place.
 */
using System;
using System.IO;
using DataService.Data;
using DataService.Misc;
using Xunit;

namespace DataService.Tests
{
    [Collection("Database")]
    public class DbServiceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DbServiceTests()
        {
            Directory.CreateDirectory(_folder);
            Logger.LogPath = Path.Combine(_folder, "log.txt");
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void PathToDbExpandsDataDirectory()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
            // With DataDirectory set, the path is that folder, a backslash and Repository.db. With
            // it null, the base directory with its trailing slashes trimmed is used instead.
            Assert.Equal(_folder + "\\Repository.db", DbService.GetPathToDb());

            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\Repository.db", DbService.GetPathToDb());
        }

        [Fact]
        public void BackupCopiesTheDatabaseFile()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
            // The returned path uses backslashes, so they are swapped for the platform separator
            // before any file is touched.
            var db = DbService.GetPathToDb().Replace('\\', Path.DirectorySeparatorChar);

            DbService.BackupDb();
            // Before a database file exists, BackupDb makes no .bak file.
            Assert.False(File.Exists(db + ".bak"));

            File.WriteAllText(db, "data");
            DbService.BackupDb();
            Assert.Equal("data", File.ReadAllText(db + ".bak"));
        }

        [Fact]
        public void ErrorsTextListsOuterToInner()
        {
            var e = new InvalidOperationException("outer", new ArgumentException("inner"));
            // Messages run from the outer exception to its inner one, each followed by a newline.
            Assert.Equal("outer" + Environment.NewLine + "inner" + Environment.NewLine, Logger.GetErrorsText(e));
        }
    }
}
