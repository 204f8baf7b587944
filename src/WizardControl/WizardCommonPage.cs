#region Using

using System;
using System.ComponentModel;
using ZENROVIA.Plover.Forms.UIBase;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.WizardControl
{
    /// <summary>
    /// 向导页的基类。WizardCommonForm 通过 Title、SubTitle、ShowTitle 显示标题，通过 IsFirstPage、
    /// IsLastPage 控制按钮，通过 Next、Back 在页之间移动。
    /// </summary>
    public partial class WizardCommonPage : BaseUserControl
    {
        #region Instance Fields

        private WizardCommonForm wizard;
        private string title = string.Empty;
        private string subTitle = string.Empty;
        private bool showTitle = true;
        private bool isFirstPage;
        private bool isLastPage;
        private WizardCommonPage next;
        private WizardCommonPage back;

        #endregion

        #region Constructors

        public WizardCommonPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// 向前离开本页（下一步）之前发生；设置 Cancel 则留在本页。
        /// </summary>
        public event EventHandler<LeavePageCommonEventArgs> LeavePage;

        /// <summary>
        /// 返回上一页之前发生；设置 Cancel 则留在本页。
        /// </summary>
        public event EventHandler<LeavePageCommonEventArgs> ComePage;

        /// <summary>
        /// 通过下一步进入本页之后发生。
        /// </summary>
        public event EventHandler EnterPage;

        #endregion

        #region Instance Properties

        /// <summary>
        /// 承载本页的向导窗体，由向导在加载本页时设置。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardCommonForm Wizard
        {
            get { return wizard; }
            set { wizard = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value; }
        }

        [DefaultValue(true)]
        public bool ShowTitle
        {
            get { return showTitle; }
            set { showTitle = value; }
        }

        [DefaultValue(false)]
        public bool IsFirstPage
        {
            get { return isFirstPage; }
            set { isFirstPage = value; }
        }

        [DefaultValue(false)]
        public bool IsLastPage
        {
            get { return isLastPage; }
            set { isLastPage = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardCommonPage Next
        {
            get { return next; }
            set { next = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardCommonPage Back
        {
            get { return back; }
            set { back = value; }
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// 引发离开本页事件，返回 true 表示有处理程序取消了离开。
        /// </summary>
        public bool RaiseLeavePage()
        {
            LeavePageCommonEventArgs e = new LeavePageCommonEventArgs();
            if (LeavePage != null)
            {
                LeavePage(this, e);
            }
            return e.Cancel;
        }

        /// <summary>
        /// 引发返回上一页事件，返回 true 表示有处理程序取消了返回。
        /// </summary>
        public bool RaiseComePage()
        {
            LeavePageCommonEventArgs e = new LeavePageCommonEventArgs();
            if (ComePage != null)
            {
                ComePage(this, e);
            }
            return e.Cancel;
        }

        public void RaiseEnterPage()
        {
            if (EnterPage != null)
            {
                EnterPage(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 向导窗体在用户点击“完成”时调用，转到本页的 OnFinish。
        /// </summary>
        public void RaiseFinish(CancelEventArgs e)
        {
            OnFinish(e);
        }

        /// <summary>
        /// 用户点击“完成”时调用；设置 e.Cancel 则向导不关闭。
        /// </summary>
        protected virtual void OnFinish(CancelEventArgs e)
        {
        }

        #endregion
    }
}
