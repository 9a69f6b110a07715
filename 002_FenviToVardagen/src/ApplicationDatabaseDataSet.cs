/*
 * Holds the in-memory tables of a SQL Server Compact database and the table adapters that read and
 * write them. Every adapter call goes through Run, which opens a fresh connection from the
 * settings' connection string and binds values as @p0, @p1, … in order, so adapters share no
 * connection state. Query tables are either filled into a caller's table or created new for each
 * GetData call. Rows added in memory carry negative IDs from SetIdentity until UpdateRows writes
 * them and replaces each ID with the value from @@IDENTITY. Codes form a tree through Parent ID,
 * which the path, circularity and detail-level methods walk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using FenviTo.Common;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// The typed tables of the application database, each named as its database table or query.
    /// </summary>
    public partial class ApplicationDatabaseDataSet : DataSet
    {
        public ApplicationDatabaseDataSet()
        {
            DataSetName = "ApplicationDatabaseDataSet";
            // A DataSet needs unique table names, which is why Categories and Set_Categories share
            // a type but are built with different names. The property initializers have already
            // run by this point, so every table exists when it is added.
            Tables.AddRange(new DataTable[] { Codes, CodesWithNull, Categories, Set_Categories, Set_Codes, Groups, Subjects,
                Subjects_Combined_Name_and_Group, Categories_for_Subject, Set_Categories_for_Subject, _Day_Data_for_Subject__Date_and_Category,
                Day_Data_for_Subject_and_Category, _Set_Day_Data_for_Subject__Date_and_Category, Days_for_Subjects, Set_Day_Data });
        }

        public CodesDataTable Codes { get; } = new CodesDataTable();
        public CodesWithNullDataTable CodesWithNull { get; } = new CodesWithNullDataTable();
        /// <summary>
        /// The table name matters to UpdateRows, which writes rows to the database table of the
        /// same name. "Categories" and "Set Categories" therefore go to different tables.
        /// </summary>
        public CategoriesDataTable Categories { get; } = new CategoriesDataTable("Categories");
        public CategoriesDataTable Set_Categories { get; } = new CategoriesDataTable("Set Categories");
        public Set_CodesDataTable Set_Codes { get; } = new Set_CodesDataTable();
        public GroupsDataTable Groups { get; } = new GroupsDataTable();
        public SubjectsDataTable Subjects { get; } = new SubjectsDataTable();
        public Subjects_Combined_Name_and_GroupDataTable Subjects_Combined_Name_and_Group { get; } = new Subjects_Combined_Name_and_GroupDataTable();
        public Categories_for_SubjectDataTable Categories_for_Subject { get; } = new Categories_for_SubjectDataTable();
        public Set_Categories_for_SubjectDataTable Set_Categories_for_Subject { get; } = new Set_Categories_for_SubjectDataTable();
        public _Day_Data_for_Subject__Date_and_CategoryDataTable _Day_Data_for_Subject__Date_and_Category { get; } = new _Day_Data_for_Subject__Date_and_CategoryDataTable();
        public Day_Data_for_Subject_and_CategoryDataTable Day_Data_for_Subject_and_Category { get; } = new Day_Data_for_Subject_and_CategoryDataTable();
        public _Set_Day_Data_for_Subject__Date_and_CategoryDataTable _Set_Day_Data_for_Subject__Date_and_Category { get; } = new _Set_Day_Data_for_Subject__Date_and_CategoryDataTable();
        public Days_for_SubjectsDataTable Days_for_Subjects { get; } = new Days_for_SubjectsDataTable();
        public Set_Day_DataDataTable Set_Day_Data { get; } = new Set_Day_DataDataTable();

        /// <summary>
        /// The connection string of the application database, from the settings.
        /// </summary>
        internal static string GetConnectionString()
        {
            // Read on every call, so each new connection uses the current setting.
            return Properties.Settings.Default.ApplicationDatabaseConnectionString;
        }

        /// <summary>
        /// The version of the database schema: 1 while it has no ApplicationData table.
        /// </summary>
        public int GetDatabaseVersion()
        {
            // Any DbException from the query, not only a missing table, gives version 1.
            try
            {
                // Scalar returns null when no row has the key, and Convert.ToInt32 turns null into
                // 0. A database that has the table but no version row therefore reports 0 rather
                // than 1.
                return Convert.ToInt32(ApplicationDatabaseDataSetTableAdapters.TableAdapterBase.Scalar(
                    "SELECT [Value] FROM ApplicationData WHERE [Key] = @p0", Properties.Resources.ApplicationDatabase_ApplicationData_Key_Version));
            }
            catch (DbException)
            {
                return 1;
            }
        }

        /// <summary>
        /// Brings the database to the current version. Returns true when an update ran.
        /// </summary>
        public bool UpdateDatabase()
        {
            // Returns exactly what the version-two update reports.
            return UpdateDatabaseToVersionTwo();
        }

        /// <summary>
        /// A typed table: its rows are of type TRow, its columns are given as name and type pairs.
        /// </summary>
        public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// The columns come as alternating name and type, so ("ID", typeof(int), "Code",
            /// typeof(int)) makes two columns. An odd count runs past the end of the array, and a
            /// swapped pair fails its cast.
            /// </summary>
            protected TypedTable(string tableName, params object[] columns)
            {
                TableName = tableName;
                for (int i = 0; i < columns.Length; i += 2) { Columns.Add((string)columns[i], (Type)columns[i + 1]); }
            }

            /// <summary>
            /// Casts the row at that position to TRow; an index out of range throws.
            /// </summary>
            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            /// <summary>
            /// Makes the ID column number new rows -1, -2, … until the database gives them their IDs.
            /// </summary>
            protected void SetIdentity()
            {
                // New rows get -1, then -2, -3 and so on. These never collide with the positive
                // IDs the database assigns, and UpdateRows overwrites them after the insert.
                Columns["ID"].AutoIncrement = true;
                Columns["ID"].AutoIncrementSeed = -1;
                Columns["ID"].AutoIncrementStep = -1;
            }

            /// <summary>
            /// Values fill columns 1, 2, … in order, skipping column 0. Column 0 is ID in every
            /// table that calls this, and auto-increment numbers it. A null value is stored as
            /// DBNull. For Groups, AddRow("n", "d", "l") sets Name, Description and Location.
            /// </summary>
            protected TRow AddRow(params object[] values)
            {
                TRow row = (TRow)NewRow();
                for (int i = 0; i < values.Length; i++) { row[i + 1] = values[i] ?? DBNull.Value; }
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Tells DataTable which row class to create, so rows come back as TRow.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NonPublic binding is needed because the row constructors taking a DataRowBuilder
                // are internal. For tables typed with plain DataRow, this reaches DataRow's own
                // non-public constructor.
                return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
            }

            /// <summary>
            /// Used when the table is cloned or copied. It needs a public parameterless constructor
            /// on the concrete table type.
            /// </summary>
            protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }
        }

        public class CodesDataTable : TypedTable<CodesRow>
        {
            public CodesDataTable() : base("Codes", "ID", typeof(int), "Category ID", typeof(int), "Code", typeof(int), "Description", typeof(string),
                "Description sv", typeof(string), "Parent ID", typeof(int), "Transient", typeof(bool))
            {
                SetIdentity();
                // New rows get false, so Transient is never DBNull unless set so explicitly.
                Columns["Transient"].DefaultValue = false;
            }
            public DataColumn IDColumn { get { return Columns["ID"]; } }
            public DataColumn Category_IDColumn { get { return Columns["Category ID"]; } }
            public DataColumn CodeColumn { get { return Columns["Code"]; } }
            public DataColumn DescriptionColumn { get { return Columns["Description"]; } }
            public DataColumn Parent_IDColumn { get { return Columns["Parent ID"]; } }
        }

        /// <summary>
        /// The getters cast the stored value directly. Reading Parent_ID on a row without a parent
        /// throws, so check IsParent_IDNull first.
        /// </summary>
        public class CodesRow : DataRow
        {
            internal CodesRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
            public int Category_ID { get { return (int)this["Category ID"]; } }
            /// <summary>
            /// Code is the only value here with a setter; Parent ID can only be cleared, through
            /// SetParent_IDNull.
            /// </summary>
            public int Code { get { return (int)this["Code"]; } set { this["Code"] = value; } }
            public string Description { get { return (string)this["Description"]; } }
            public string Description_sv { get { return (string)this["Description sv"]; } }
            public int Parent_ID { get { return (int)this["Parent ID"]; } }
            public bool IsParent_IDNull() { return IsNull("Parent ID"); }
            public void SetParent_IDNull() { this["Parent ID"] = DBNull.Value; }
        }

        public class CodesWithNullDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Its ID and Category ID can be NULL, because CodesWithNullTableAdapter adds one row
            /// with NULL IDs ahead of the real codes.
            /// </summary>
            public CodesWithNullDataTable() : base("CodesWithNull", "ID", typeof(int), "Category ID", typeof(int), "Description", typeof(string), "Description sv", typeof(string)) { }
            public DataColumn Description_svColumn { get { return Columns["Description sv"]; } }
        }

        public class CategoriesDataTable : TypedTable<DataRow>
        {
            public CategoriesDataTable() : this("Categories") { }
            public CategoriesDataTable(string tableName) : base(tableName, "ID", typeof(int), "Description", typeof(string), "Description sv", typeof(string), "Standard Input", typeof(bool)) { }
            public DataColumn DescriptionColumn { get { return Columns["Description"]; } }
            public DataColumn Description_svColumn { get { return Columns["Description sv"]; } }
        }

        public class Set_CodesDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// Code is a string here: each set code is looked up one character at a time by
            /// Set_CodesTableAdapter.
            /// </summary>
            public Set_CodesDataTable() : base("Set Codes", "ID", typeof(int), "Set Category ID", typeof(int), "Code", typeof(string), "Description", typeof(string), "Description sv", typeof(string)) { }
        }

        public class GroupsDataTable : TypedTable<GroupsRow>
        {
            public GroupsDataTable() : base("Groups", "ID", typeof(int), "Name", typeof(string), "Description", typeof(string), "Location", typeof(string)) { SetIdentity(); }
            /// <summary>
            /// Returns the new row with a negative ID; the database ID appears only after
            /// GroupsTableAdapter.Update has stored it.
            /// </summary>
            public GroupsRow AddGroupsRow(string name, string description, string location) { return AddRow(name, description, location); }
        }

        public class GroupsRow : DataRow
        {
            internal GroupsRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
            public string Name { get { return (string)this["Name"]; } }
        }

        public class SubjectsDataTable : TypedTable<SubjectsRow>
        {
            public SubjectsDataTable() : base("Subjects", "ID", typeof(int), "Given Name", typeof(string), "Family Name", typeof(string), "Date of Birth", typeof(DateTime),
                "Group ID", typeof(int), "Sex", typeof(byte)) { SetIdentity(); }
            /// <summary>
            /// A null group becomes DBNull in Group ID through AddRow. Otherwise the group's ID is
            /// taken as it stands at this call.
            /// </summary>
            public SubjectsRow AddSubjectsRow(string givenName, string familyName, DateTime dateOfBirth, GroupsRow group, byte sex)
            {
                return AddRow(givenName, familyName, dateOfBirth, group == null ? null : (object)group.ID, sex);
            }
        }

        /// <summary>
        /// Group_ID and Sex throw when the value is NULL; call IsGroup_IDNull or IsSexNull first.
        /// </summary>
        public class SubjectsRow : DataRow
        {
            internal SubjectsRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
            public string Given_Name { get { return (string)this["Given Name"]; } set { this["Given Name"] = value; } }
            public string Family_Name { get { return (string)this["Family Name"]; } set { this["Family Name"] = value; } }
            public DateTime Date_of_Birth { get { return (DateTime)this["Date of Birth"]; } set { this["Date of Birth"] = value; } }
            public int Group_ID { get { return (int)this["Group ID"]; } set { this["Group ID"] = value; } }
            public byte Sex { get { return (byte)this["Sex"]; } set { this["Sex"] = value; } }
            public bool IsGroup_IDNull() { return IsNull("Group ID"); }
            public void SetGroup_IDNull() { this["Group ID"] = DBNull.Value; }
            public bool IsSexNull() { return IsNull("Sex"); }
        }

        public class Subjects_Combined_Name_and_GroupDataTable : TypedTable<Subjects_Combined_Name_and_GroupRow>
        {
            public Subjects_Combined_Name_and_GroupDataTable() : base("Subjects Combined Name and Group", "ID", typeof(int), "Given Name", typeof(string), "Family Name", typeof(string), "GroupName", typeof(string))
            {
                // An expression column that DataTable computes from the two name columns, e.g. "A"
                // and "B" give "A B". It is not filled from the query.
                Columns.Add("FullName", typeof(string), "[Given Name] + ' ' + [Family Name]");
            }
        }

        public class Subjects_Combined_Name_and_GroupRow : DataRow
        {
            internal Subjects_Combined_Name_and_GroupRow(DataRowBuilder builder) : base(builder) { }
            public string FullName { get { return (string)this["FullName"]; } }
            public string GroupName { get { return (string)this["GroupName"]; } }
            public bool IsFullNameNull() { return IsNull("FullName"); }
            /// <summary>
            /// True for subjects without a group, since the adapter's LEFT OUTER JOIN leaves
            /// GroupName NULL for them.
            /// </summary>
            public bool IsGroupNameNull() { return IsNull("GroupName"); }
        }

        public class Categories_for_SubjectDataTable : TypedTable<Categories_for_SubjectRow>
        {
            /// <summary>
            /// One row per category ID, produced by the DISTINCT queries in
            /// Categories_for_SubjectTableAdapter.
            /// </summary>
            public Categories_for_SubjectDataTable() : base("Categories for Subject", "ID", typeof(int)) { }
        }

        public class Categories_for_SubjectRow : DataRow
        {
            internal Categories_for_SubjectRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
        }

        public class Set_Categories_for_SubjectDataTable : TypedTable<Set_Categories_for_SubjectRow>
        {
            public Set_Categories_for_SubjectDataTable() : base("Set Categories for Subject", "ID", typeof(int)) { }
        }

        public class Set_Categories_for_SubjectRow : DataRow
        {
            internal Set_Categories_for_SubjectRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
        }

        public class _Day_Data_for_Subject__Date_and_CategoryDataTable : TypedTable<_Day_Data_for_Subject__Date_and_CategoryRow>
        {
            /// <summary>
            /// The table name holds a comma and matches the query, not a database table. Code ID is
            /// the column FilterTableToDetailLevel reads to find each row's depth.
            /// </summary>
            public _Day_Data_for_Subject__Date_and_CategoryDataTable() : base("Day Data for Subject, Date and Category", "Time", typeof(DateTime), "Code", typeof(int), "Duration", typeof(int),
                "Description", typeof(string), "Description sv", typeof(string), "Code ID", typeof(int)) { }
        }

        public class _Day_Data_for_Subject__Date_and_CategoryRow : DataRow
        {
            internal _Day_Data_for_Subject__Date_and_CategoryRow(DataRowBuilder builder) : base(builder) { }
            public DateTime Time { get { return (DateTime)this["Time"]; } }
            public int Code { get { return (int)this["Code"]; } }
            public int Duration { get { return (int)this["Duration"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public string Description_sv { get { return (string)this["Description sv"]; } }
        }

        public class Day_Data_for_Subject_and_CategoryDataTable : TypedTable<Day_Data_for_Subject_and_CategoryRow>
        {
            /// <summary>
            /// Has Code ID too, so rows can be filtered by detail level like the dated variant.
            /// </summary>
            public Day_Data_for_Subject_and_CategoryDataTable() : base("Day Data for Subject and Category", "Code", typeof(int), "Date", typeof(DateTime), "Duration", typeof(int), "Code ID", typeof(int)) { }
        }

        public class Day_Data_for_Subject_and_CategoryRow : DataRow
        {
            internal Day_Data_for_Subject_and_CategoryRow(DataRowBuilder builder) : base(builder) { }
            public int Code { get { return (int)this["Code"]; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
            public int Duration { get { return (int)this["Duration"]; } }
        }

        public class _Set_Day_Data_for_Subject__Date_and_CategoryDataTable : TypedTable<_Set_Day_Data_for_Subject__Date_and_CategoryRow>
        {
            /// <summary>
            /// Set Day Data ID is the row's ID in Set Day Data. It is used to fetch the row's set
            /// codes through Set_Day_Data_CodesTableAdapter.
            /// </summary>
            public _Set_Day_Data_for_Subject__Date_and_CategoryDataTable() : base("Set Day Data for Subject, Date and Category", "Set Day Data ID", typeof(int), "Time", typeof(DateTime), "Duration", typeof(int)) { }
        }

        public class _Set_Day_Data_for_Subject__Date_and_CategoryRow : DataRow
        {
            internal _Set_Day_Data_for_Subject__Date_and_CategoryRow(DataRowBuilder builder) : base(builder) { }
            public int Set_Day_Data_ID { get { return (int)this["Set Day Data ID"]; } }
            public DateTime Time { get { return (DateTime)this["Time"]; } }
            public int Duration { get { return (int)this["Duration"]; } }
        }

        public class Days_for_SubjectsDataTable : TypedTable<Days_for_SubjectsRow>
        {
            public Days_for_SubjectsDataTable() : base("Days for Subjects", "Date", typeof(DateTime)) { }
        }

        public class Days_for_SubjectsRow : DataRow
        {
            internal Days_for_SubjectsRow(DataRowBuilder builder) : base(builder) { }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
        }

        public class Set_Day_DataDataTable : TypedTable<Set_Day_DataRow>
        {
            public Set_Day_DataDataTable() : base("Set Day Data", "ID", typeof(int), "Subject ID", typeof(int), "Date", typeof(DateTime), "Start", typeof(DateTime),
                "Duration", typeof(int), "Set Category ID", typeof(int)) { }
        }

        public class Set_Day_DataRow : DataRow
        {
            internal Set_Day_DataRow(DataRowBuilder builder) : base(builder) { }
            public int ID { get { return (int)this["ID"]; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
            public int Duration { get { return (int)this["Duration"]; } }
        }
    }
}

namespace FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters
{
    /// <summary>
    /// Runs the adapters' SQL on the application database; values are passed as the parameters @p0, @p1, …
    /// </summary>
    public abstract class TableAdapterBase
    {
        /// <summary>
        /// True by default: Fill empties the table before loading. Set false to append query
        /// results to rows already there.
        /// </summary>
        private bool clearBeforeFill = true;

        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        /// <summary>
        /// The localized description column: [Description sv] in a Swedish UI culture, else Description.
        /// </summary>
        protected static string LocalizedDescription { get { return Globalization.IsSwedishUICulture() ? "[Description sv]" : "Description"; } }

        private static T Run<T>(string sql, object[] args, Func<SqlCeCommand, T> action)
        {
            using (SqlCeConnection connection = new SqlCeConnection(ApplicationDatabaseDataSet.GetConnectionString()))
            using (SqlCeCommand command = new SqlCeCommand(sql, connection))
            {
                // A null argument is sent as DBNull.Value, which is how a parameter carries SQL
                // NULL.
                for (int i = 0; i < args.Length; i++) { command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value); }
                connection.Open();
                return action(command);
            }
        }

        /// <summary>
        /// Returns the same table it was given, so callers can either read Rows.Count or return a
        /// new table directly. The adapter matches result columns to table columns by name, which
        /// is why the queries alias columns such as Start AS Time.
        /// </summary>
        protected T Fill<T>(T table, string sql, params object[] args) where T : DataTable
        {
            if (ClearBeforeFill) { table.Clear(); }
            return Run(sql, args, command => { new SqlCeDataAdapter(command).Fill(table); return table; });
        }

        /// <summary>
        /// The first column of the first row, or null when there is none or it is NULL.
        /// </summary>
        internal static object Scalar(string sql, params object[] args)
        {
            object value = Run(sql, args, command => command.ExecuteScalar());
            // ExecuteScalar gives null when there are no rows and DBNull.Value when the value is
            // NULL; both become null here.
            return value == DBNull.Value ? null : value;
        }

        protected static int? ScalarInt(string sql, params object[] args)
        {
            object value = Scalar(sql, args);
            // Convert.ToInt32 accepts whatever numeric type the database returns, such as the
            // result of COUNT(*) or MIN(ID).
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        protected static int NonQuery(string sql, params object[] args)
        {
            // Returns the number of rows affected.
            return Run(sql, args, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// The values of the first column of every row.
        /// </summary>
        protected static List<object> List(string sql, params object[] args)
        {
            return Run(sql, args, command =>
            {
                List<object> values = new List<object>();
                // The reader is read to the end inside Run, before the connection closes. NULL
                // values stay as DBNull.Value in the list.
                using (DbDataReader reader = command.ExecuteReader()) { while (reader.Read()) { values.Add(reader[0]); } }
                return values;
            });
        }

        /// <summary>
        /// Stores added, changed and deleted rows in the table of the same name, by ID. Added rows get
        /// their database ID.
        /// </summary>
        protected static int UpdateRows(params DataRow[] rows)
        {
            // One connection serves all rows, but each row is written by its own command. If a
            // later row fails, rows before it stay stored and accepted.
            using (SqlCeConnection connection = new SqlCeConnection(ApplicationDatabaseDataSet.GetConnectionString()))
            {
                connection.Open();
                int count = 0;
                // ToArray fixes the set of rows before AcceptChanges changes their states.
                foreach (DataRow row in rows.Where(r => r.RowState != DataRowState.Unchanged && r.RowState != DataRowState.Detached).ToArray())
                {
                    // Every column except ID, in table order. Their names must match columns in
                    // the database table, so this suits tables named after database tables.
                    DataColumn[] columns = row.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "ID").ToArray();
                    // The table name is bracketed because some contain spaces, e.g. [Set Codes].
                    string table = "[" + row.Table.TableName + "]";
                    SqlCeCommand command = new SqlCeCommand(null, connection);
                    if (row.RowState == DataRowState.Deleted)
                    {
                        command.CommandText = "DELETE FROM " + table + " WHERE ID = @ID";
                        // A deleted row's current values can no longer be read; only its Original
                        // version still holds the ID.
                        command.Parameters.AddWithValue("@ID", row["ID", DataRowVersion.Original]);
                    }
                    else
                    {
                        // Parameters follow the column order, and the INSERT and SET lists below
                        // are built in the same order, so @pi always pairs with column i.
                        for (int i = 0; i < columns.Length; i++) { command.Parameters.AddWithValue("@p" + i, row[columns[i]]); }
                        if (row.RowState == DataRowState.Added)
                        {
                            // For Groups this yields: INSERT INTO [Groups] ([Name], [Description],
                            // [Location]) VALUES (@p0, @p1, @p2).
                            command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")) + ") VALUES ("
                                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                        }
                        else
                        {
                            // For Groups this yields: UPDATE [Groups] SET [Name] = @p0,
                            // [Description] = @p1, [Location] = @p2 WHERE ID = @ID.
                            command.CommandText = "UPDATE " + table + " SET " + string.Join(", ", columns.Select((c, i) => "[" + c.ColumnName + "] = @p" + i)) + " WHERE ID = @ID";
                            command.Parameters.AddWithValue("@ID", row["ID"]);
                        }
                    }
                    count += command.ExecuteNonQuery();
                    // The state is still Added because AcceptChanges has not run yet. @@IDENTITY,
                    // read on the same connection just after the insert, replaces the negative
                    // in-memory ID.
                    if (row.RowState == DataRowState.Added)
                    {
                        row["ID"] = Convert.ToInt32(new SqlCeCommand("SELECT @@IDENTITY", connection).ExecuteScalar());
                    }
                    // Added and modified rows become Unchanged, and deleted rows are removed from
                    // their table, so a second call skips them.
                    row.AcceptChanges();
                }
                return count;
            }
        }

        /// <summary>
        /// The parent ID of every code, by code ID.
        /// </summary>
        protected static Dictionary<int, int?> GetCodeParents()
        {
            ApplicationDatabaseDataSet.CodesDataTable codes = new CodesTableAdapter().GetData();
            // Loads the whole Codes table on every call. A code without a parent maps to null.
            return codes.ToDictionary(row => row.ID, row => row.IsParent_IDNull() ? (int?)null : row.Parent_ID);
        }

        /// <summary>
        /// Removes the rows whose code (column Code ID) lies deeper in the code tree than the level; a code
        /// without parent is level 1.
        /// </summary>
        protected static void FilterTableToDetailLevel(DataTable table, int level)
        {
            // int.MaxValue means every level, so nothing is removed and the codes are not even
            // read.
            if (level == int.MaxValue) { return; }
            Dictionary<int, int?> parents = GetCodeParents();
            // A snapshot of the rows, because removing rows while enumerating Rows itself would
            // throw.
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToArray())
            {
                int depth = 1;
                // Counts ancestors until the walk passes the level. With C under B under A, level
                // 2 gives: depth 1, parent B gives 2, parent A gives 3, A has no parent, so the
                // loop stops. 3 > 2, so the row goes. The depth bound also ends the walk on cyclic
                // parents. A Code ID missing from Codes throws KeyNotFoundException.
                for (int? parent = parents[(int)row["Code ID"]]; parent.HasValue && depth <= level; parent = parents[parent.Value]) { depth++; }
                if (depth > level) { table.Rows.Remove(row); }
            }
        }
    }

    public class CodesTableAdapter : TableAdapterBase
    {
        private const string Select = "SELECT ID, [Category ID], Code, Description, [Description sv], [Parent ID], Transient FROM Codes";

        /// <summary>
        /// Ordered by category, then code number; returns the number of rows loaded.
        /// </summary>
        public int Fill(ApplicationDatabaseDataSet.CodesDataTable table) { return Fill(table, Select + " ORDER BY [Category ID], Code").Rows.Count; }
        public ApplicationDatabaseDataSet.CodesDataTable GetData() { return Fill(new ApplicationDatabaseDataSet.CodesDataTable(), Select + " ORDER BY [Category ID], Code"); }
        public ApplicationDatabaseDataSet.CodesDataTable GetDataForID(int id) { return Fill(new ApplicationDatabaseDataSet.CodesDataTable(), Select + " WHERE ID = @p0", id); }
        /// <summary>
        /// Passes every row; UpdateRows itself skips unchanged ones.
        /// </summary>
        public int Update(ApplicationDatabaseDataSet.CodesDataTable table) { return UpdateRows(table.Rows.Cast<DataRow>().ToArray()); }

        /// <summary>
        /// Never null despite the nullable type: only true or false.
        /// </summary>
        public bool? IsValidCode(int code, int categoryID) { return GetIDForCode(code, categoryID).HasValue; }

        public int? GetIDForCode(int code, int categoryID)
        {
            // Null when no code has this number in this category.
            return ScalarInt("SELECT ID FROM Codes WHERE Code = @p0 AND [Category ID] = @p1", code, categoryID);
        }

        public string GetLocalizedDescriptionForCode(int code, int categoryID)
        {
            // Null when the code is unknown or its localized description is NULL.
            return (string)Scalar("SELECT " + LocalizedDescription + " FROM Codes WHERE Code = @p0 AND [Category ID] = @p1", code, categoryID);
        }

        /// <summary>
        /// The localized descriptions from the code's top ancestor down to the code itself.
        /// </summary>
        public string GetLocalizedCodePath(int code, int categoryID)
        {
            List<string> path = new List<string>();
            // One query per level: the code's own ID first, then each Parent ID until one is NULL
            // or missing. An unknown code leaves the path empty and returns an empty string.
            for (int? id = GetIDForCode(code, categoryID); id.HasValue; id = ScalarInt("SELECT [Parent ID] FROM Codes WHERE ID = @p0", id.Value))
            {
                // Inserting at the front puts the top ancestor first, e.g. "Top / Middle / Code".
                // A NULL description joins as an empty entry.
                path.Insert(0, (string)Scalar("SELECT " + LocalizedDescription + " FROM Codes WHERE ID = @p0", id.Value));
                // Stops after 101 entries, which bounds the walk when parents form a loop.
                if (path.Count > 100) { break; }
            }
            return string.Join(" / ", path);
        }

        /// <summary>
        /// True when following the parents from the code comes back to it.
        /// </summary>
        public bool IsCircularDependent(int id)
        {
            // Checking id against itself asks whether id appears among its own ancestors.
            return IsParentAndChild(id, id);
        }

        /// <summary>
        /// True when the code id is an ancestor of the code parentID (or parentID itself lies in a loop through id).
        /// </summary>
        public bool IsParentAndChild(int id, int parentID)
        {
            Dictionary<int, int?> parents = GetCodeParents();
            HashSet<int> visited = new HashSet<int>();
            // The walk starts at parentID's parent, not at parentID. With C under B under A, (A,
            // C) visits B and then A and returns true, while (C, C) visits B and A and returns
            // false. An unknown parentID gives false. visited.Add fails on the first repeat, which
            // ends loops that never reach id.
            for (int? current = parents.ContainsKey(parentID) ? parents[parentID] : null; current.HasValue && visited.Add(current.Value); current = parents.ContainsKey(current.Value) ? parents[current.Value] : null)
            {
                if (current.Value == id) { return true; }
            }
            return false;
        }
    }

    public class CodesWithNullTableAdapter : TableAdapterBase
    {
        public int Fill(ApplicationDatabaseDataSet.CodesWithNullDataTable table)
        {
            // UNION ALL keeps the extra row of NULL IDs and empty descriptions alongside every
            // real code, giving a blank entry.
            return Fill(table, "SELECT NULL AS ID, NULL AS [Category ID], '' AS Description, '' AS [Description sv] UNION ALL " +
                "SELECT ID, [Category ID], Description, [Description sv] FROM Codes").Rows.Count;
        }
    }

    public class CategoriesTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Placed into the SQL text in brackets. Set_CategoriesTableAdapter overrides only this, so
        /// both tables share every query below.
        /// </summary>
        protected virtual string Table { get { return "Categories"; } }

        public int Fill(ApplicationDatabaseDataSet.CategoriesDataTable table)
        {
            return Fill(table, "SELECT ID, Description, [Description sv], [Standard Input] FROM [" + Table + "] ORDER BY ID").Rows.Count;
        }

        public string GetLocalizedDescriptionForID(int id)
        {
            return (string)Scalar("SELECT " + LocalizedDescription + " FROM [" + Table + "] WHERE ID = @p0", id);
        }

        public int? GetFirstStandardInputID()
        {
            // MIN over no matching rows is NULL, which ScalarInt returns as null.
            return ScalarInt("SELECT MIN(ID) FROM [" + Table + "] WHERE [Standard Input] = 1");
        }
    }

    public class Set_CategoriesTableAdapter : CategoriesTableAdapter
    {
        protected override string Table { get { return "Set Categories"; } }
    }

    public class Set_CodesTableAdapter : TableAdapterBase
    {
        public bool IsValidCodes(string codes, int setCategoryID)
        {
            // Each character is one code: "ab" looks up "a" and then "b", one query each. An empty
            // string gives true, because All over no characters is true.
            return codes.All(code => GetIDForCode(code.ToString(), setCategoryID).HasValue);
        }

        public int? GetIDForCode(string code, int setCategoryID)
        {
            return ScalarInt("SELECT ID FROM [Set Codes] WHERE Code = @p0 AND [Set Category ID] = @p1", code, setCategoryID);
        }

        public int[] GetCodeIDsForCodeString(string codes, int setCategoryID)
        {
            // Keeps order and repeats, so "aab" gives three IDs. .Value throws when a character
            // has no code, so callers validate with IsValidCodes first.
            return codes.Select(code => GetIDForCode(code.ToString(), setCategoryID).Value).ToArray();
        }

        public string GetLocalizedCombinedDescriptions(int[] setCodeIDs)
        {
            // One query per ID, joined with ", ". An unknown ID leaves an empty entry between
            // commas.
            return string.Join(", ", setCodeIDs.Select(id => (string)Scalar("SELECT " + LocalizedDescription + " FROM [Set Codes] WHERE ID = @p0", id)));
        }
    }

    public class Categories_for_SubjectTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The distinct categories of the codes the subject has day data for. Callers append
        /// further conditions, which extend this WHERE clause.
        /// </summary>
        protected virtual string Select { get { return "SELECT DISTINCT c.[Category ID] AS ID FROM [Day Data] d INNER JOIN Codes c ON c.ID = d.[Code ID] WHERE d.[Subject ID] = @p0"; } }
        protected virtual string Standard { get { return "SELECT ID FROM Categories WHERE [Standard Input] = 1"; } }

        public ApplicationDatabaseDataSet.Categories_for_SubjectDataTable GetData(int subjectID)
        {
            // ORDER BY 1 sorts by the first selected column, the category ID.
            return Fill(new ApplicationDatabaseDataSet.Categories_for_SubjectDataTable(), Select + " ORDER BY 1", subjectID);
        }

        public ApplicationDatabaseDataSet.Categories_for_SubjectDataTable GetDataForSubjectAndDate(int subjectID, DateTime date)
        {
            return Fill(new ApplicationDatabaseDataSet.Categories_for_SubjectDataTable(), Select + " AND Date = @p1 ORDER BY 1", subjectID, date);
        }

        public ApplicationDatabaseDataSet.Categories_for_SubjectDataTable GetDataForSubjectDateOrStandard(int subjectID, DateTime date)
        {
            // UNION adds every standard-input category and drops duplicates. The final ORDER BY
            // applies to the combined result.
            return Fill(new ApplicationDatabaseDataSet.Categories_for_SubjectDataTable(), Select + " AND Date = @p1 UNION " + Standard + " ORDER BY 1", subjectID, date);
        }
    }

    public class Set_Categories_for_SubjectTableAdapter : TableAdapterBase
    {
        private const string Select = "SELECT DISTINCT [Set Category ID] AS ID FROM [Set Day Data] WHERE [Subject ID] = @p0";

        public ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable GetData(int subjectID)
        {
            return Fill(new ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable(), Select + " ORDER BY 1", subjectID);
        }

        public ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable GetDataForSubjectAndDate(int subjectID, DateTime date)
        {
            return Fill(new ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable(), Select + " AND Date = @p1 ORDER BY 1", subjectID, date);
        }

        public ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable GetDataForSubjectDateOrStandard(int subjectID, DateTime date)
        {
            // The same pattern as Categories_for_SubjectTableAdapter, over set day data and set
            // categories.
            return Fill(new ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable(),
                Select + " AND Date = @p1 UNION SELECT ID FROM [Set Categories] WHERE [Standard Input] = 1 ORDER BY 1", subjectID, date);
        }
    }

    public class Day_DataTableAdapter : TableAdapterBase
    {
        public bool? ContainsDataForSubjectAndDate(int subjectID, DateTime date)
        {
            // COUNT(*) always returns a number, so this is true or false, never null.
            return ScalarInt("SELECT COUNT(*) FROM [Day Data] WHERE [Subject ID] = @p0 AND Date = @p1", subjectID, date) > 0;
        }

        public int DeleteDataForSubjectAndDate(int subjectID, DateTime date)
        {
            // Returns the number of rows deleted.
            return NonQuery("DELETE FROM [Day Data] WHERE [Subject ID] = @p0 AND Date = @p1", subjectID, date);
        }

        public int Insert(int subjectID, DateTime date, int codeID, DateTime start, int duration)
        {
            return NonQuery("INSERT INTO [Day Data] ([Subject ID], Date, [Code ID], Start, Duration) VALUES (@p0, @p1, @p2, @p3, @p4)", subjectID, date, codeID, start, duration);
        }
    }

    public class Set_Day_DataTableAdapter : TableAdapterBase
    {
        public bool? ContainsDataForSubjectAndDate(int subjectID, DateTime date)
        {
            return ScalarInt("SELECT COUNT(*) FROM [Set Day Data] WHERE [Subject ID] = @p0 AND Date = @p1", subjectID, date) > 0;
        }

        /// <summary>
        /// Deletes the set day data of the subject and date, with their set codes.
        /// </summary>
        public int DeleteDataForSubjectAndDate(int subjectID, DateTime date)
        {
            // The set codes go first: the subquery can find the set day data IDs only while those
            // rows still exist. The returned count covers only the Set Day Data rows.
            NonQuery("DELETE FROM [Set Day Data Codes] WHERE [Set Day Data ID] IN (SELECT ID FROM [Set Day Data] WHERE [Subject ID] = @p0 AND Date = @p1)", subjectID, date);
            return NonQuery("DELETE FROM [Set Day Data] WHERE [Subject ID] = @p0 AND Date = @p1", subjectID, date);
        }

        public int Insert(int subjectID, DateTime date, DateTime start, int duration, int setCategoryID)
        {
            // Returns only the affected-row count. The new row's ID is fetched afterwards with
            // GetIDForSubjectDateCategoryStartTime.
            return NonQuery("INSERT INTO [Set Day Data] ([Subject ID], Date, Start, Duration, [Set Category ID]) VALUES (@p0, @p1, @p2, @p3, @p4)", subjectID, date, start, duration, setCategoryID);
        }

        public int? GetIDForSubjectDateCategoryStartTime(int subjectID, DateTime date, int setCategoryID, DateTime start)
        {
            // When several rows match, the first value returned is used; null when none match.
            return ScalarInt("SELECT ID FROM [Set Day Data] WHERE [Subject ID] = @p0 AND Date = @p1 AND [Set Category ID] = @p2 AND Start = @p3", subjectID, date, setCategoryID, start);
        }

        public ApplicationDatabaseDataSet.Set_Day_DataDataTable GetDataForSubjectAndSetCategory(int subjectID, int setCategoryID)
        {
            return Fill(new ApplicationDatabaseDataSet.Set_Day_DataDataTable(),
                "SELECT ID, [Subject ID], Date, Start, Duration, [Set Category ID] FROM [Set Day Data] WHERE [Subject ID] = @p0 AND [Set Category ID] = @p1 ORDER BY Start", subjectID, setCategoryID);
        }
    }

    public class Set_Day_Data_CodesTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The shared tail of the two queries below. ORDER BY c.Code keeps letters and descriptions
        /// in the same code order.
        /// </summary>
        private const string Select = " FROM [Set Day Data Codes] d INNER JOIN [Set Codes] c ON c.ID = d.[Set Code ID] WHERE d.[Set Day Data ID] = @p0 ORDER BY c.Code";

        public int Insert(int setDayDataID, int setCodeID)
        {
            return NonQuery("INSERT INTO [Set Day Data Codes] ([Set Day Data ID], [Set Code ID]) VALUES (@p0, @p1)", setDayDataID, setCodeID);
        }

        /// <summary>
        /// The letters of the set day data as one string.
        /// </summary>
        public string GetCombinedCodes(int setDayDataID)
        {
            // Concatenates the codes without separators, e.g. "a" and "c" give "ac".
            return string.Concat(List("SELECT c.Code" + Select, setDayDataID));
        }

        public string GetLocalizedCombinedDescriptions(int setDayDataID)
        {
            return string.Join(", ", List("SELECT c." + LocalizedDescription + Select, setDayDataID));
        }
    }

    public class Day_Data_for_Subject__Date_and_CategoryTableAdapter : TableAdapterBase
    {
        public ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryDataTable GetData(int subjectID, DateTime date, int categoryID)
        {
            // The aliases Time and Code ID make the result columns match the table's column names.
            // Rows are ordered by start time.
            return Fill(new ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryDataTable(),
                "SELECT d.Start AS Time, c.Code, d.Duration, c.Description, c.[Description sv], c.ID AS [Code ID] FROM [Day Data] d INNER JOIN Codes c ON c.ID = d.[Code ID] " +
                "WHERE d.[Subject ID] = @p0 AND d.Date = @p1 AND c.[Category ID] = @p2 ORDER BY d.Start", subjectID, date, categoryID);
        }

        public static void FilterToDetailLevel(ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryDataTable table, int level)
        {
            // Removes rows whose code lies deeper in the code tree than level.
            FilterTableToDetailLevel(table, level);
        }
    }

    public class Day_Data_for_Subject_and_CategoryTableAdapter : TableAdapterBase
    {
        public ApplicationDatabaseDataSet.Day_Data_for_Subject_and_CategoryDataTable GetData(int subjectID, int categoryID)
        {
            // Spans every date of the subject, ordered by start time.
            return Fill(new ApplicationDatabaseDataSet.Day_Data_for_Subject_and_CategoryDataTable(),
                "SELECT c.Code, d.Date, d.Duration, c.ID AS [Code ID] FROM [Day Data] d INNER JOIN Codes c ON c.ID = d.[Code ID] " +
                "WHERE d.[Subject ID] = @p0 AND c.[Category ID] = @p1 ORDER BY d.Start", subjectID, categoryID);
        }

        public static void FilterToDetailLevel(ApplicationDatabaseDataSet.Day_Data_for_Subject_and_CategoryDataTable table, int level)
        {
            FilterTableToDetailLevel(table, level);
        }
    }

    public class Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The aliases match the table's columns Set Day Data ID and Time.
        /// </summary>
        private const string Select = "SELECT ID AS [Set Day Data ID], Start AS Time, Duration FROM [Set Day Data] WHERE [Subject ID] = @p0 AND Date = @p1 AND [Set Category ID] = @p2 ORDER BY Start";

        public int Fill(ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryDataTable table, int subjectID, DateTime date, int setCategoryID)
        {
            // Clears the caller's table first unless ClearBeforeFill is false; returns the row
            // count.
            return Fill(table, Select, subjectID, date, setCategoryID).Rows.Count;
        }

        public ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryDataTable GetData(int subjectID, DateTime date, int setCategoryID)
        {
            return Fill(new ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryDataTable(), Select, subjectID, date, setCategoryID);
        }
    }

    public class Days_for_SubjectsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The dates with any day data or set day data of the subject.
        /// </summary>
        public ApplicationDatabaseDataSet.Days_for_SubjectsDataTable GetDataForSubject(int subjectID)
        {
            // Both halves read @p0, bound once to subjectID. UNION lists a date only once even
            // when both tables have data for it.
            return Fill(new ApplicationDatabaseDataSet.Days_for_SubjectsDataTable(),
                "SELECT Date FROM [Day Data] WHERE [Subject ID] = @p0 UNION SELECT Date FROM [Set Day Data] WHERE [Subject ID] = @p0 ORDER BY 1", subjectID);
        }
    }

    public class GroupsTableAdapter : TableAdapterBase
    {
        private const string Select = "SELECT ID, Name, Description, Location FROM Groups";

        /// <summary>
        /// Ordered by name; returns the number of rows loaded.
        /// </summary>
        public int Fill(ApplicationDatabaseDataSet.GroupsDataTable table) { return Fill(table, Select + " ORDER BY Name").Rows.Count; }
        public ApplicationDatabaseDataSet.GroupsDataTable GetData() { return Fill(new ApplicationDatabaseDataSet.GroupsDataTable(), Select + " ORDER BY Name"); }
        public ApplicationDatabaseDataSet.GroupsDataTable GetDataForID(int id) { return Fill(new ApplicationDatabaseDataSet.GroupsDataTable(), Select + " WHERE ID = @p0", id); }
        /// <summary>
        /// Stores one row, and an added row gets its database ID back.
        /// </summary>
        public int Update(ApplicationDatabaseDataSet.GroupsRow row) { return UpdateRows(row); }
        /// <summary>
        /// The highest ID among groups with this name; null when there is none.
        /// </summary>
        public int? GetIdForName(string name) { return ScalarInt("SELECT MAX(ID) FROM Groups WHERE Name = @p0", name); }
    }

    public class SubjectsTableAdapter : TableAdapterBase
    {
        private const string Select = "SELECT ID, [Given Name], [Family Name], [Date of Birth], [Group ID], Sex FROM Subjects";

        /// <summary>
        /// No ORDER BY, so rows come in the order the database returns them.
        /// </summary>
        public ApplicationDatabaseDataSet.SubjectsDataTable GetData() { return Fill(new ApplicationDatabaseDataSet.SubjectsDataTable(), Select); }
        public ApplicationDatabaseDataSet.SubjectsDataTable GetDataForID(int id) { return Fill(new ApplicationDatabaseDataSet.SubjectsDataTable(), Select + " WHERE ID = @p0", id); }
        public int Update(ApplicationDatabaseDataSet.SubjectsDataTable table) { return UpdateRows(table.Rows.Cast<DataRow>().ToArray()); }
        public int Update(ApplicationDatabaseDataSet.SubjectsRow row) { return UpdateRows(row); }
    }

    public class Subjects_Combined_Name_and_GroupTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// LEFT OUTER JOIN keeps subjects without a group, with GroupName NULL for them.
        /// </summary>
        private const string Select = "SELECT s.ID, s.[Given Name], s.[Family Name], g.Name AS GroupName FROM Subjects s LEFT OUTER JOIN Groups g ON g.ID = s.[Group ID]";

        public ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupDataTable GetData()
        {
            // Sorted by family name, then given name.
            return Fill(new ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupDataTable(), Select + " ORDER BY s.[Family Name], s.[Given Name]");
        }

        public ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupDataTable GetDataForSubjectID(int subjectID)
        {
            return Fill(new ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupDataTable(), Select + " WHERE s.ID = @p0", subjectID);
        }
    }
}
