/*
 * Final wizard page holding a read-only memo; it flags itself as the last and not the first page
 * and shows a title with an empty subtitle.
 */
#region Using

using System.ComponentModel;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIUserControl
{
    public partial class CtrlFinish : CtrlDataCompareBase
    {
        #region Constructors

        public CtrlFinish(DataCompareObject dataCompareObject)
            : base(dataCompareObject)
        {
            InitializeComponent();
            IsFirstPage = false;
            IsLastPage = true;
            ShowTitle = true;
            Title = "完成向导";
            SubTitle = "";
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Passes the cancel arguments straight to the base handler.
        /// </summary>
        protected override void OnFinish(System.ComponentModel.CancelEventArgs e)
        {
            base.OnFinish(e);
        }

        #endregion

    }
}
