/*
 * Checks the upgrade of a version 1 database to version 2, including that a second upgrade does
 * nothing. Also checks how the database file name is formed with and without the data directory
 * replaced.
 */
using System.IO;
using System.Linq;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;
using Xunit;

namespace FenviTo.Vardagen.Tests
{
    [Collection("Database")]
    public class StartUpTests
    {
        [Fact]
        public void UpdateDatabase_BringsVersionOneToTwoOnce()
        {
            // With false, the database starts at version 1, as the next assertion checks.
            TestDatabase database = new TestDatabase(false);
            ApplicationDatabaseDataSet dataSet = new ApplicationDatabaseDataSet();
            Assert.Equal(1, dataSet.GetDatabaseVersion());

            // True means an upgrade ran.
            Assert.True(dataSet.UpdateDatabase());

            Assert.Equal(2, dataSet.GetDatabaseVersion());
            Assert.Equal("2", TableAdapterBase.Scalar("SELECT [Value] FROM ApplicationData"));
            Assert.Equal("Aktiviteter", TableAdapterBase.Scalar("SELECT [Description sv] FROM Categories WHERE ID = 1"));
            Assert.Equal("Activities", TableAdapterBase.Scalar("SELECT Description FROM Categories WHERE ID = 1"));
            Assert.Equal("Mood", TableAdapterBase.Scalar("SELECT Description FROM [Set Categories] WHERE ID = 3"));
            Assert.Equal("breakfast", TableAdapterBase.Scalar("SELECT Description FROM Codes WHERE [Category ID] = 1 AND Code = 3"));
            // The Swedish column is NOT NULL after the update.
            Assert.ThrowsAny<System.Data.Common.DbException>(() => TableAdapterBase.Scalar("UPDATE Codes SET [Description sv] = NULL WHERE ID = 1"));

            // At version 2 already, the call returns false and adds no second ApplicationData row.
            Assert.False(dataSet.UpdateDatabase());
            Assert.Equal(1, TableAdapterBase.Scalar("SELECT COUNT(*) FROM ApplicationData"));
        }

        [Fact]
        public void GetDatabaseFilename_ReplacesDataDirectoryOnlyWhenAsked()
        {
            TestDatabase database = new TestDatabase(false);

            Assert.Equal("|DataDirectory|\\ApplicationDatabase.sdf", Program.GetDatabaseFilename(false));
            // With true, the placeholder becomes the directory of the test database.
            Assert.Equal(database.Directory + "\\ApplicationDatabase.sdf", Program.GetDatabaseFilename(true));
        }
    }
}
