// Stand-in for SQL Server Compact's SqlCeConnection, written for this project, with only the members the project calls.
// The database file is a SQLite file, opened through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    public sealed class SqlCeConnection : DbConnection {
        internal readonly SqliteConnection Connection = new SqliteConnection();
        private string connectionString;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// As on Windows, |DataDirectory| in the Data Source stands for the AppDomain's "DataDirectory" value and \ is a
        /// path separator. A missing database file is an error, not a new database.
        /// </summary>
        public override string ConnectionString {
            get => connectionString;
            set {
                connectionString = value;
                string dataSource = (string)new DbConnectionStringBuilder { ConnectionString = value }["Data Source"];
                dataSource = dataSource.Replace("|DataDirectory|", (string)AppDomain.CurrentDomain.GetData("DataDirectory")).Replace('\\', Path.DirectorySeparatorChar);
                Connection.ConnectionString = new DbConnectionStringBuilder { { "Data Source", dataSource }, { "FailIfMissing", true } }.ConnectionString;
            }
        }

        public override string Database => Connection.Database;

        public override string DataSource => Connection.DataSource;

        public override string ServerVersion => Connection.ServerVersion;

        public override ConnectionState State => Connection.State;

        public override void ChangeDatabase(string databaseName) => Connection.ChangeDatabase(databaseName);

        public override void Open() => Connection.Open();

        public override void Close() => Connection.Close();

        public new SqlCeTransaction BeginTransaction() => new SqlCeTransaction(this, Connection.BeginTransaction());

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();

        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

        protected override void Dispose(bool disposing) {
            if (disposing) Connection.Dispose();
            base.Dispose(disposing);
        }
    }
}
