// Replaces the remote budget server behind IBudgetCommonService / IDataCompareService, which is not
// available: one class serves both contracts from the PostgreSQL database set up by setup-db.sh
// (connection string "Budget" in App.config).
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Npgsql;
using ZENROVIA.Audit.Budget.Contracts;

namespace ZENROVIA.Audit.Budget.Server
{
    public class BudgetService : IBudgetCommonService, IDataCompareService
    {
        private const string ExamineTable = "预算关联审核";
        private readonly string connectionString;

        public BudgetService()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Budget"];
            if (setting == null || string.IsNullOrEmpty(setting.ConnectionString))
                throw new ConfigurationErrorsException("App.config has no connection string named \"Budget\".");
            connectionString = setting.ConnectionString;
        }

        private NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static object ToDb(object value)
        {
            return value ?? DBNull.Value;
        }

        private DataSet Fill(string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                var ds = new DataSet();
                new NpgsqlDataAdapter(command).Fill(ds);
                return ds;
            }
        }

        #region IBudgetCommonService

        public DataTable GetBookMessageByNumber(string year, string deptNumber, string bookNumber)
        {
            return Fill("select * from 会计账簿 where 年度 = @year and 部门编码 = @dept and 账簿编码 = @book order by 账簿编码",
                new NpgsqlParameter("year", ToDb(year)),
                new NpgsqlParameter("dept", ToDb(deptNumber)),
                new NpgsqlParameter("book", ToDb(bookNumber))).Tables[0];
        }

        public string GetDataCompareTemplate(string compareType)
        {
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand("select \"Template\" from 数据对比模板 where \"CompareType\" = @type", connection))
            {
                command.Parameters.AddWithValue("type", ToDb(compareType));
                return command.ExecuteScalar() as string;
            }
        }

        #endregion

        #region IDataCompareService

        public DataSet GetBDataTable(bool isHaveData, string command)
        {
            if (isHaveData)
                return Fill(command);

            // Columns only: the statement is described, not run.
            using (NpgsqlConnection connection = Open())
            using (var cmd = new NpgsqlCommand(command, connection))
            using (NpgsqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                var table = new DataTable("Table");
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                var ds = new DataSet();
                ds.Tables.Add(table);
                return ds;
            }
        }

        public DataSet GetTableSchema(string tableName)
        {
            return Fill(
                "select column_name, data_type, character_maximum_length, numeric_precision, numeric_scale " +
                "from information_schema.columns where table_schema = current_schema() and table_name = @table " +
                "order by ordinal_position",
                new NpgsqlParameter("table", ToDb(tableName)));
        }

        public bool IsTableExist(string tableName)
        {
            // to_regclass reads the name as CreateBTable's "create table <name>" does (unquoted names fold).
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand("select to_regclass(@table) is not null", connection))
            {
                command.Parameters.AddWithValue("table", ToDb(tableName));
                return (bool)command.ExecuteScalar();
            }
        }

        public void CreateBTable(string sql)
        {
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        public void UpdateBTable(string tableName, DataSet ds, bool ignoreExisting)
        {
            DataTable table = ds.Tables[0];
            DataColumn[] columns = table.Columns.Cast<DataColumn>().ToArray();
            // Table and column names unquoted, as in the create statement FrmSuggestion builds.
            string sql = "insert into " + tableName + " (" + string.Join(", ", columns.Select(c => c.ColumnName)) + ") values (" +
                         string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")" +
                         (ignoreExisting ? " on conflict do nothing" : "");

            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    using (var command = new NpgsqlCommand(sql, connection, transaction))
                    {
                        for (int i = 0; i < columns.Length; i++)
                            command.Parameters.AddWithValue("p" + i, row[columns[i]]);
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        public DataSet GetSubmitBodyOfBRE(string id)
        {
            return Fill("select SubmitBody from " + ExamineTable + " where ID = @id",
                new NpgsqlParameter("id", ToDb(id)));
        }

        public DataSet GetSuggestionOfBRE(string id)
        {
            return Fill("select Suggestion from " + ExamineTable + " where ID = @id",
                new NpgsqlParameter("id", ToDb(id)));
        }

        public DataSet GetBudgetRelationExamineData(string whereClause)
        {
            return Fill("select * from " + ExamineTable + " " + whereClause);
        }

        public void UpdateBudgetRelationExamineData(DataSet ds)
        {
            DataTable table = ds.Tables[0];
            DataColumn[] columns = table.Columns.Cast<DataColumn>().ToArray();
            DataColumn[] setColumns = columns.Where(c => !string.Equals(c.ColumnName, "ID", StringComparison.OrdinalIgnoreCase)).ToArray();

            string insert = "insert into " + ExamineTable + " (" + string.Join(", ", columns.Select(c => c.ColumnName)) +
                            ") values (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            string update = "update " + ExamineTable + " set " +
                            string.Join(", ", setColumns.Select((c, i) => c.ColumnName + " = @p" + i)) +
                            " where ID = @id";

            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        using (var command = new NpgsqlCommand(insert, connection, transaction))
                        {
                            for (int i = 0; i < columns.Length; i++)
                                command.Parameters.AddWithValue("p" + i, row[columns[i]]);
                            command.ExecuteNonQuery();
                        }
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        using (var command = new NpgsqlCommand(update, connection, transaction))
                        {
                            for (int i = 0; i < setColumns.Length; i++)
                                command.Parameters.AddWithValue("p" + i, row[setColumns[i]]);
                            command.Parameters.AddWithValue("id", row["ID", DataRowVersion.Original]);
                            command.ExecuteNonQuery();
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        throw new NotSupportedException("Deleting examine rows is not supported.");
                    }
                }
                transaction.Commit();
            }
            ds.AcceptChanges();
        }

        #endregion
    }
}
