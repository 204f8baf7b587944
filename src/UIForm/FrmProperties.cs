/*
 * Builds only the designer layout: a tab control plus OK and Cancel buttons whose DialogResult
 * values close the dialog.
 */
#region Using

using ZENROVIA.Plover.Forms.UIBase;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    /// <summary>
    /// 数据对比的属性对话框；调用方在 tpcMain 中加入属性页。
    /// </summary>
    public partial class FrmProperties : BaseDialog
    {
        public FrmProperties()
        {
            InitializeComponent();
        }
    }
}
