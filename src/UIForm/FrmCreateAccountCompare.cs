#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZENROVIA.Audit.DataCompare.UIUserControl;
using ZENROVIA.Audit.DataCompare.WizardControl;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    /// <summary>
    /// 新建数据对比的向导：第一页设置对比参数，最后一页完成。
    /// </summary>
    public partial class FrmCreateAccountCompare : WizardCommonForm
    {
        #region Constructors

        public FrmCreateAccountCompare()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// 把参数页作为向导的第一页并显示。
        /// </summary>
        public void AddControl(CtrlAccountProject page)
        {
            FirstPage = page;
            LoadPage(page);
        }

        public void SetFormText(string text)
        {
            Text = text;
        }

        /// <summary>
        /// 先交给当前页处理；当前页没有取消时以“确定”关闭向导。
        /// </summary>
        protected override void OnFinish(CancelEventArgs e)
        {
            // The base handler runs first, and the current page can still cancel after it.
            base.OnFinish(e);
            CurrentPage.RaiseFinish(e);
            if (e.Cancel)
            {
                return;
            }
            // DialogResult is set before Close so the caller of ShowDialog reads OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnCancel(EventArgs e)
        {
            base.OnCancel(e);
            // Cancel is not passed to the page, so it always closes the wizard.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
