// Replaces the budget server's department contract (ZENROVIA.Audit.Budget.Contracts.IBudgetDeptContract),
// which is not available. The DataCompare module only uses it as a type, so it has no members.
namespace ZENROVIA.Audit.Budget.Contracts
{
    public interface IBudgetDeptContract
    {
    }
}
