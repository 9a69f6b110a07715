// Stand-in for SQL Server Compact's SqlCeCommand, written for this project, with only the members the project calls.
// The SQL goes to SQLite as written; where SQL Server Compact has what SQLite lacks (@@IDENTITY, ALTER COLUMN), the
// command carries out its meaning.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    public sealed class SqlCeCommand : DbCommand {
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+(\[[^\]]+\]|\S+)\s+ALTER\s+COLUMN\s+(\[[^\]]+\]|\S+)\s+(.+?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly SqliteCommand command = new SqliteCommand();
        private SqlCeConnection connection;

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText) { CommandText = commandText; }

        public SqlCeCommand(string commandText, SqlCeConnection connection) {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        protected override DbConnection DbConnection {
            get => connection;
            set => connection = (SqlCeConnection)value;
        }

        protected override DbParameterCollection DbParameterCollection => Parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() => command.Cancel();

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() => new SqlCeParameter();

        public override int ExecuteNonQuery() {
            Match alterColumn = AlterColumn.Match(CommandText);
            if (!alterColumn.Success) return Sqlite().ExecuteNonQuery();
            RebuildTable(alterColumn.Groups[1].Value.Trim('[', ']'), alterColumn.Groups[2].Value.Trim('[', ']'), alterColumn.Groups[3].Value);
            return -1;
        }

        /// <summary>
        /// Integers come back as Int32, as the int of SQL Server Compact (SQLite gives Int64).
        /// </summary>
        public override object ExecuteScalar() {
            object value = Sqlite().ExecuteScalar();
            return value is long number && number >= int.MinValue && number <= int.MaxValue ? (int)number : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Sqlite().ExecuteReader(behavior);

        protected override void Dispose(bool disposing) {
            if (disposing) command.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The SQLite command for this one, on the connection's SQLite connection (in its transaction, if one is open),
        /// with @@IDENTITY read as SQLite's last inserted row id.
        /// </summary>
        private SqliteCommand Sqlite() {
            command.Connection = connection.Connection;
            command.CommandText = Regex.Replace(CommandText, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            command.Parameters.Clear();
            foreach (SqlCeParameter parameter in Parameters) command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            return command;
        }

        /// <summary>
        /// ALTER TABLE [table] ALTER COLUMN [column] definition, which SQLite lacks: the table is made anew from its
        /// schema with the column's new definition, and its rows are copied over, in the connection's transaction.
        /// </summary>
        private void RebuildTable(string table, string column, string definition) {
            List<string> columns = new List<string>();
            SortedList<long, string> key = new SortedList<long, string>();
            using (SqliteCommand schema = new SqliteCommand("SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@Table)", connection.Connection)) {
                schema.Parameters.Add(new SqliteParameter("@Table", table));
                using (SqliteDataReader reader = schema.ExecuteReader()) {
                    while (reader.Read()) {
                        string name = "[" + reader.GetString(0) + "]";
                        columns.Add(name + " " + (string.Equals(reader.GetString(0), column, StringComparison.OrdinalIgnoreCase) ? definition
                            : reader.GetString(1) + (reader.GetInt64(2) != 0 ? " NOT NULL" : "") + (reader.IsDBNull(3) ? "" : " DEFAULT " + reader.GetString(3))));
                        if (reader.GetInt64(4) != 0) key.Add(reader.GetInt64(4), name);
                    }
                }
            }
            if (key.Count > 0) columns.Add("PRIMARY KEY (" + string.Join(", ", key.Values) + ")");
            string rebuilt = "[" + table + " rebuilt]";
            foreach (string sql in new[] {
                "CREATE TABLE " + rebuilt + " (" + string.Join(", ", columns) + ")",
                "INSERT INTO " + rebuilt + " SELECT * FROM [" + table + "]",
                "DROP TABLE [" + table + "]",
                "ALTER TABLE " + rebuilt + " RENAME TO [" + table + "]" }) {
                using (SqliteCommand step = new SqliteCommand(sql, connection.Connection)) step.ExecuteNonQuery();
            }
        }
    }
}
