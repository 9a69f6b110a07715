// Stand-in for SQL Server Compact's SqlCeDataAdapter, written for this project, with only the members the project calls.
// Fill maps the columns by name, so typed tables whose column names hold spaces are filled too.
using System.Data.Common;

namespace System.Data.SqlServerCe {
    public sealed class SqlCeDataAdapter : DbDataAdapter {
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
    }
}
