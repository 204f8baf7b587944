/*
 * Constructs the deletion control; designer code sets up its component container.
 */
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 删除数据的通用类
    /// </summary>
    public partial class CtrlBaseDelData
    {
        public CtrlBaseDelData()
        {
            InitializeComponent();
        }
    }
}
