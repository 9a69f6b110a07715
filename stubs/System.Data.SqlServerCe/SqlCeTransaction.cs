// Stand-in for SQL Server Compact's SqlCeTransaction, written for this project, with only the members the project calls.
// SQLite's transaction belongs to the connection, so commands run in it whether or not their Transaction is set.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    public sealed class SqlCeTransaction : DbTransaction {
        private readonly SqlCeConnection connection;
        private readonly SqliteTransaction transaction;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction transaction) {
            this.connection = connection;
            this.transaction = transaction;
        }

        protected override DbConnection DbConnection => connection;

        public override IsolationLevel IsolationLevel => transaction.IsolationLevel;

        public override void Commit() => transaction.Commit();

        public override void Rollback() => transaction.Rollback();

        protected override void Dispose(bool disposing) {
            if (disposing) transaction.Dispose();
            base.Dispose(disposing);
        }
    }
}
