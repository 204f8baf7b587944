// Replaces the budget server's data-compare service contract (ZENROVIA.Audit.Budget.Contracts.IDataCompareService),
// which is not available; only the members the DataCompare module calls are declared.
using System.Data;

namespace ZENROVIA.Audit.Budget.Contracts
{
    public interface IDataCompareService
    {
        /// <summary>Runs the command as given; isHaveData false returns the result's columns without rows.</summary>
        DataSet GetBDataTable(bool isHaveData, string command);

        /// <summary>column_name, data_type, character_maximum_length, numeric_precision, numeric_scale of the table's columns.</summary>
        DataSet GetTableSchema(string tableName);

        bool IsTableExist(string tableName);

        /// <summary>Runs the given create statement.</summary>
        void CreateBTable(string sql);

        /// <summary>Inserts every row of ds.Tables[0] in one transaction; ignoreExisting skips rows whose key already exists.</summary>
        void UpdateBTable(string tableName, DataSet ds, bool ignoreExisting);

        /// <summary>The submission's SubmitBody (byte[]).</summary>
        DataSet GetSubmitBodyOfBRE(string id);

        /// <summary>The submission's Suggestion as column 0.</summary>
        DataSet GetSuggestionOfBRE(string id);

        /// <summary>Rows of the examine table filtered by the where clause as given (e.g. "where ID='x'"; "" lists all).</summary>
        DataSet GetBudgetRelationExamineData(string whereClause);

        /// <summary>Added rows are inserted, Modified rows updated by ID; then the changes are accepted.</summary>
        void UpdateBudgetRelationExamineData(DataSet ds);

        /// <summary>Also reached through this contract (FrmDataCompareDisplay.SetDesTitle); same as IBudgetCommonService's.</summary>
        DataTable GetBookMessageByNumber(string year, string deptNumber, string bookNumber);
    }
}
