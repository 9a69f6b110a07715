using System;
using System.IO;
using Xunit;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// Points the program's DataDirectory at a new folder holding a copy of the installation database (version 1).
    /// Tests that use it share the AppDomain's DataDirectory, so they run in one collection.
    /// </summary>
    public class TestDatabase
    {
        public string Directory { get; }

        public TestDatabase(bool update = true)
        {
            Directory = Path.Combine(Path.GetTempPath(), "vardagen-tests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Resources.ApplicationDatabase_FileName),
                Path.Combine(Directory, Properties.Resources.ApplicationDatabase_FileName));
            AppDomain.CurrentDomain.SetData(Program.Identifier_DataDirectory, Directory);
            if (update) { new ApplicationDatabaseDataSet().UpdateDatabase(); }
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection { }
}
