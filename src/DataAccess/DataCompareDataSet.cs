using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace ZENROVIA.Audit.DataCompare.DataAccess
{
    /// <summary>
    /// One saved comparison: the key columns of both tables, the auto match rules, the settings
    /// (Variable), the commands (DataContext) and the match table. The loaded source and target
    /// tables are kept beside it and are not saved with it.
    /// </summary>
    public class DataCompareDataSet : DataSet
    {
        /// <summary>
        /// The match table is found by this name, so a saved set that already holds a table of this
        /// name is reused as it stands.
        /// </summary>
        public static readonly string MatchedTableName = "MatchedData";

        public DataCompareDataSet()
        {
            DataSetName = "DataCompareDataSet";
            // The typed properties below find these tables by name, so each name passed to a
            // table's constructor must match the name its property asks for.
            Tables.Add(new PrimaryKeySrcDataTable());
            Tables.Add(new PrimaryKeyDesDataTable());
            Tables.Add(new AutoMatchDataTable());
            Tables.Add(new VariableDataTable());
            Tables.Add(new DataContextDataTable());
        }

        /// <summary>
        /// Tables[name] gives null for a name that is not there, so these return null rather than
        /// throw when a table is missing.
        /// </summary>
        public PrimaryKeySrcDataTable PrimaryKeySrc { get { return (PrimaryKeySrcDataTable)Tables["PrimaryKeySrc"]; } }
        public PrimaryKeyDesDataTable PrimaryKeyDes { get { return (PrimaryKeyDesDataTable)Tables["PrimaryKeyDes"]; } }
        public AutoMatchDataTable AutoMatch { get { return (AutoMatchDataTable)Tables["AutoMatch"]; } }
        public VariableDataTable Variable { get { return (VariableDataTable)Tables["Variable"]; } }
        public DataContextDataTable DataContext { get { return (DataContextDataTable)Tables["DataContext"]; } }

        /// <summary>
        /// The single row of DataContext, added empty when the set has none.
        /// </summary>
        public DataContextRow DataContextObject
        {
            get
            {
                // Adding the row puts it in the Added state, so merely reading this property can
                // leave the set with pending changes.
                if (DataContext.Rows.Count == 0)
                {
                    DataContext.Rows.Add(DataContext.NewRow());
                }
                // Only row 0 is used; any further rows are ignored.
                return (DataContextRow)DataContext.Rows[0];
            }
        }

        /// <summary>
        /// One column per key nickname, source keys first, then MatchStatus last; the keys are
        /// unique together, so a repeated link is a ConstraintException. Built from the key tables
        /// on first use, or read back with the saved set.
        /// </summary>
        public DataTable MatchedDataTable
        {
            get
            {
                // Once built, the table is returned as it is, so its columns follow the key tables
                // as they were at first use, not later edits.
                DataTable table = Tables[MatchedTableName];
                if (table != null)
                {
                    return table;
                }
                table = new DataTable(MatchedTableName);
                List<DataColumn> keys = new List<DataColumn>();
                // A nickname repeated across or within the key tables makes Columns.Add throw
                // DuplicateNameException, because column names in a table must be unique.
                foreach (PrimaryKeySrcRow row in PrimaryKeySrc)
                {
                    keys.Add(table.Columns.Add(row.ColumnNickName, GetColumnType(row.ColumnType)));
                }
                foreach (PrimaryKeyDesRow row in PrimaryKeyDes)
                {
                    keys.Add(table.Columns.Add(row.ColumnNickName, GetColumnType(row.ColumnType)));
                }
                // MatchStatus is left out of the constraint, so two links with the same keys clash
                // whatever their status.
                table.Columns.Add(DataCompareObject.MatchStatusColumnName, typeof(int));
                // With no key rows the table gets no constraint, and identical rows can be added
                // freely.
                if (keys.Count > 0)
                {
                    table.Constraints.Add(new UniqueConstraint(keys.ToArray()));
                }
                // Added to the set so the next read finds it by name.
                Tables.Add(table);
                return table;
            }
        }

        public DataTable SrcDataTable { get; set; }

        public DataTable DesDataTable { get; set; }

        public void ClearMatchTable()
        {
            // Reading MatchedDataTable builds the table if it does not exist yet, so clearing also
            // creates it.
            MatchedDataTable.Clear();
            MatchedDataTable.AcceptChanges();
        }

        /// <summary>
        /// Type.GetType resolves a name such as System.Int32 only from mscorlib or the calling
        /// assembly; any name it cannot resolve, like an empty one, gives a string column.
        /// </summary>
        private static Type GetColumnType(string typeName)
        {
            return string.IsNullOrEmpty(typeName) ? typeof(string) : (Type.GetType(typeName) ?? typeof(string));
        }

        #region 表和行

        /// <summary>
        /// A table of string columns whose rows are of type TRow; foreach gives the typed rows.
        /// </summary>
        public abstract class RowTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Every column is typed string; callers convert typed values themselves.
            /// </summary>
            protected RowTable(string tableName, params string[] columnNames)
                : base(tableName)
            {
                foreach (string columnName in columnNames)
                {
                    Columns.Add(columnName, typeof(string));
                }
            }

            /// <summary>
            /// Together with each subclass's NewRowFromBuilder this makes the table create TRow
            /// rows; if a subclass built any other row type, the cast in GetEnumerator would throw.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            public IEnumerator<TRow> GetEnumerator()
            {
                // Deleted rows are yielded too, and reading a field of one throws
                // DeletedRowInaccessibleException; changing Rows during the loop throws as well.
                foreach (DataRow row in Rows)
                {
                    yield return (TRow)row;
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class KeyRow : DataRow
        {
            internal KeyRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// "as string" turns DBNull into null, so an unset field reads as null.
            /// </summary>
            public string ColumnName { get { return this["ColumnName"] as string; } set { this["ColumnName"] = value; } }
            public string ColumnNickName { get { return this["ColumnNickName"] as string; } set { this["ColumnNickName"] = value; } }
            /// <summary>A .NET type name such as System.String.</summary>
            public string ColumnType { get { return this["ColumnType"] as string; } set { this["ColumnType"] = value; } }
        }

        public class PrimaryKeySrcRow : KeyRow
        {
            internal PrimaryKeySrcRow(DataRowBuilder builder) : base(builder) { }
        }

        public class PrimaryKeyDesRow : KeyRow
        {
            internal PrimaryKeyDesRow(DataRowBuilder builder) : base(builder) { }
        }

        public class PrimaryKeySrcDataTable : RowTable<PrimaryKeySrcRow>
        {
            public PrimaryKeySrcDataTable() : base("PrimaryKeySrc", "ColumnName", "ColumnNickName", "ColumnType") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PrimaryKeySrcRow(builder); }
        }

        public class PrimaryKeyDesDataTable : RowTable<PrimaryKeyDesRow>
        {
            public PrimaryKeyDesDataTable() : base("PrimaryKeyDes", "ColumnName", "ColumnNickName", "ColumnType") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PrimaryKeyDesRow(builder); }
        }

        public class AutoMatchRow : DataRow
        {
            internal AutoMatchRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>Joins the rule to the ones before it: empty for the first, "and" or "or".</summary>
            public string Logical { get { return this["Logical"] as string; } set { this["Logical"] = value; } }
            public string SrcColumn { get { return this["SrcColumn"] as string; } set { this["SrcColumn"] = value; } }
            public string Operation { get { return this["Operation"] as string; } set { this["Operation"] = value; } }
            public string DesColumn { get { return this["DesColumn"] as string; } set { this["DesColumn"] = value; } }
        }

        public class AutoMatchDataTable : RowTable<AutoMatchRow>
        {
            public AutoMatchDataTable() : base("AutoMatch", "Logical", "SrcColumn", "Operation", "DesColumn") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AutoMatchRow(builder); }
        }

        public class VariableRow : DataRow
        {
            internal VariableRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string Value { get { return this["Value"] as string; } set { this["Value"] = value; } }
        }

        public class VariableDataTable : RowTable<VariableRow>
        {
            public VariableDataTable() : base("Variable", "Name", "Value") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VariableRow(builder); }

            /// <summary>
            /// The value stored under key, or null when there is none; setting adds the key or
            /// replaces its value.
            /// </summary>
            public string this[string key]
            {
                get
                {
                    VariableRow row = Find(key);
                    return row == null ? null : row.Value;
                }
                set
                {
                    VariableRow row = Find(key);
                    if (row == null)
                    {
                        // Rows.Add fills columns in order, so this relies on Name being the first
                        // column and Value the second.
                        Rows.Add(key, value);
                    }
                    else
                    {
                        row.Value = value;
                    }
                }
            }

            private VariableRow Find(string key)
            {
                foreach (VariableRow row in this)
                {
                    // Deleted rows are skipped because reading Name on them throws; the first
                    // match wins, so rows repeating a name are never read.
                    if (row.RowState != DataRowState.Deleted && row.Name == key)
                    {
                        return row;
                    }
                }
                return null;
            }
        }

        public class DataContextRow : DataRow
        {
            internal DataContextRow(DataRowBuilder builder) : base(builder) { }
            public string SrcCommand { get { return this["SrcCommand"] as string; } set { this["SrcCommand"] = value; } }
            public string DesCommand { get { return this["DesCommand"] as string; } set { this["DesCommand"] = value; } }
            public string SrcTableName { get { return this["SrcTableName"] as string; } set { this["SrcTableName"] = value; } }
            public string DesTableName { get { return this["DesTableName"] as string; } set { this["DesTableName"] = value; } }
            public string SrcNickName { get { return this["SrcNickName"] as string; } set { this["SrcNickName"] = value; } }
            public string DesNickName { get { return this["DesNickName"] as string; } set { this["DesNickName"] = value; } }
        }

        public class DataContextDataTable : RowTable<DataContextRow>
        {
            public DataContextDataTable() : base("DataContext", "SrcCommand", "DesCommand", "SrcTableName", "DesTableName", "SrcNickName", "DesNickName") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataContextRow(builder); }
        }

        #endregion
    }
}
