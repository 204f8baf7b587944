// Replaces the budget server's common service contract (ZENROVIA.Audit.Budget.Contracts.IBudgetCommonService),
// which is not available; only the members the DataCompare module calls are declared.
using System.Data;

namespace ZENROVIA.Audit.Budget.Contracts
{
    public interface IBudgetCommonService : IBudgetDeptContract
    {
        /// <summary>The account book with this number for the department and year; rows carry the column 会计电子账簿名称.</summary>
        DataTable GetBookMessageByNumber(string year, string deptNumber, string bookNumber);

        /// <summary>The DataCompareDataSet XML of a comparison template (Subject, ProjectSubject, Account), or null when absent.</summary>
        string GetDataCompareTemplate(string compareType);
    }
}
