namespace ZENROVIA.Audit.DataCompare
{
    /// <summary>
    /// Values are explicit numbers, so keep them stable if they are stored or compared as integers.
    /// </summary>
    public enum MatchStatus
    {
        AutoMatch = 0,  //自动匹配完成标识
        ManuMatch = 1,   //手动匹配上
        MultiMatch = 2, //多匹配
        UnMatch = 3    //未匹配
    }
}
