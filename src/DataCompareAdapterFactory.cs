/*
 * Hands out the budget common service from the shared service factory, typed as the budget
 * department contract.
 */
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.Protocol;

namespace ZENROVIA.Audit.DataCompare
{
    class DataCompareAdapterFactory
    {
        public static IBudgetDeptContract CreateBugetDeptAdapter()
        {

            return ServiceFactory.Instance.GetService<IBudgetCommonService>();
        }
    }
}
