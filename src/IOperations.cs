/*
 * Contract for saving and opening a DataCompareObject, plus fetching a template string for a given
 * data compare type.
 */
#region Using


#endregion Using

namespace ZENROVIA.Audit.DataCompare
{
    /// <summary>
    /// 业务实现接口
    /// </summary>
    public interface IOperations
    {
        bool Save(DataCompareObject dataCompareObject);

        DataCompareObject Open();

        /// <summary>
        /// 根据数据对比业务类型获取模板
        /// </summary>
        /// <returns></returns>
        string GetTemplate(string compareType);
    }
}
