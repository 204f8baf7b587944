/*
 * Hosts a multi-step wizard by docking one WizardCommonPage at a time into the step panel and
 * refreshing the title strip, step picture and Back/Next/Finish buttons from that page's flags.
 * Next and Back follow the pages' Next and Back links after giving the current page a chance to
 * cancel, and Next also records the Back link and raises the new page's enter event. Finish and
 * Cancel only call virtual hooks. Each loaded page receives the form through its Wizard property,
 * and the public Set methods change button text, visibility and enablement.
 */
#region Using

using System;
using System.Windows.Forms;
using ZENROVIA.Audit.DataCompare.UIUserControl;
using ZENROVIA.Plover.Forms.UIBase;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.WizardControl
{
    public partial class WizardCommonForm : BaseForm
    {
        #region Instance Fields

        private WizardCommonPage[] pagesToPrepare;
        private WizardCommonPage currentPage;
        private WizardCommonPage firstPage;
        private WizardCommonPage lastPage;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves CurrentPage null and the buttons in their designer state until LoadPage is
        /// called; NextPage and BackPage need a loaded page.
        /// </summary>
        public WizardCommonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first page is loaded directly, so its enter event is not raised.
        /// </summary>
        public WizardCommonForm(WizardCommonPage firstPage)
        {
            InitializeComponent();
            LoadPage(firstPage);
        }

        #endregion

        #region Instance Properties

        public WizardCommonPage[] PagesToPrepare
        {
            get { return pagesToPrepare; }
            set { pagesToPrepare = value; }
        }

        public WizardCommonPage CurrentPage
        {
            get { return currentPage; }
            set { currentPage = value; }
        }

        public WizardCommonPage LastPage
        {
            get { return lastPage; }
            set { lastPage = value; }
        }

        public WizardCommonPage FirstPage
        {
            get { return firstPage; }
            set { firstPage = value; }
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Finish is enabled only on the last page, Next exactly when Finish is off, and Back
        /// unless the page is first. A page flagged both first and last gets Finish on and Next and
        /// Back off. Cancel is never changed here.
        /// </summary>
        private void EnabledButtons()
        {
            if (CurrentPage == null)
            {
                btnFinish.Enabled = false;
                btnNext.Enabled = false;
                btnBack.Enabled = false;
            }
            else
            {
                btnFinish.Enabled = CurrentPage.IsLastPage;
                btnNext.Enabled = !btnFinish.Enabled;
                btnBack.Enabled = !CurrentPage.IsFirstPage;
            }
        }

        /// <summary>
        /// Changes only Finish and Back; Next and Cancel keep their state.
        /// </summary>
        public void SetButtonState(bool state)
        {
            btnFinish.Enabled = state;
            btnBack.Enabled = state;
        }

        /// <summary>
        /// Sets Finish, Back and Next together and always re-enables Cancel, whatever state is
        /// passed.
        /// </summary>
        public void SetFinishBuuton(bool state)
        {
            btnFinish.Enabled = state;
            btnBack.Enabled = state;
            btnCancel.Enabled = true;
            btnNext.Enabled = state;
        }

        /// <summary>
        /// Keys are the lower-case names back, next, finish and cancel, matched case-sensitively,
        /// and any other name changes nothing; SetButtonVisible and SetButtonEnable use the same
        /// keys.
        /// </summary>
        public void SetButtonText(string name, string text)
        {
            switch (name)
            {
                case "back":
                    btnBack.Text = text;
                    break;
                case "next":
                    btnNext.Text = text;
                    break;
                case "finish":
                    btnFinish.Text = text;
                    break;
                case "cancel":
                    btnCancel.Text = text;
                    break;
            }
        }

        public void SetButtonVisible(string name, bool visible)
        {
            switch (name)
            {
                case "back":
                    btnBack.Visible = visible;
                    break;
                case "next":
                    btnNext.Visible = visible;
                    break;
                case "finish":
                    btnFinish.Visible = visible;
                    break;
                case "cancel":
                    btnCancel.Visible = visible;
                    break;
            }
        }

        public void SetButtonEnable(string name, bool enabled)
        {
            switch (name)
            {
                case "back":
                    btnBack.Enabled = enabled;
                    break;
                case "next":
                    btnNext.Enabled = enabled;
                    break;
                case "finish":
                    btnFinish.Enabled = enabled;
                    break;
                case "cancel":
                    btnCancel.Enabled = enabled;
                    break;
            }
        }

        public void SetFinishBtnText(string text)
        {
            btnFinish.Text = text;
        }

        /// <summary>
        /// Replaces whatever the step panel held with the given page, which must not be null
        /// because its members are read. EnabledButtons runs last, so Finish, Next and Back
        /// enablement set earlier through the Set methods is reset for each loaded page.
        /// </summary>
        public void LoadPage(WizardCommonPage page)
        {
            pnlStep.Controls.Clear();
            pnlStep.Controls.Add(page);
            CurrentPage = page;
            CurrentPage.Wizard = this;
            page.Dock = DockStyle.Fill;
            lblTitle.Text = page.Title;
            lblSubTitle.Text = page.SubTitle;
            pnlTitle.Visible = page.ShowTitle;
            // The final-page bitmap is shown only on the last page; every other page gets the
            // regular step bitmap.
            picStep.Image = page.IsLastPage
                                ? ResWizard.ImportExportWizardFinalPage
                                : ResWizard.ImportExportWizardPage;
            EnabledButtons();
        }

        public virtual void NextPage(WizardCommonPage nextPage)
        {
            Cursor currentCursor = Cursor;
            Cursor = Cursors.WaitCursor; //设置等待光标,因为在下面的操作中可能要花一段时间,
            // A true result means the page vetoed leaving, so the cursor is restored and the
            // current page stays.
            bool cancelled = currentPage.RaiseLeavePage();
            if (cancelled)
            {
                if (currentCursor != null)
                {
                    Cursor = currentCursor;
                }

                return;
            }

            // With no explicit target, the current page's Next link is followed.
            if (nextPage == null)
            {
                nextPage = currentPage.Next;
            }

            // Recording the Back link here is what lets BackPage(null) return to this page later.
            nextPage.Back = currentPage;
            nextPage.Wizard = this;
            LoadPage(nextPage);
            // Raised after LoadPage, so the entering page is already hosted and the buttons are
            // already updated when its handler runs.
            nextPage.RaiseEnterPage();
            if (currentCursor != null)
            {
                Cursor = currentCursor;
            }
        }

        public virtual void BackPage(WizardCommonPage backPage)
        {
            Cursor currentCursor = Cursor;
            Cursor = Cursors.WaitCursor; //设置等待光标,因为在下面的操作中可能要花一段时间,
            // Uses the page's come-back check, not its leave check, to decide whether going back
            // is cancelled.
            bool cancelled = currentPage.RaiseComePage();
            if (cancelled)
            {
                if (currentCursor != null)
                {
                    Cursor = currentCursor;
                }

                return;
            }

            if (backPage == null)
            {
                backPage = currentPage.Back;
            }

            // Unlike NextPage, neither the Back link nor the enter event is touched; the earlier
            // page is simply reloaded.
            LoadPage(backPage);
            if (currentCursor != null)
            {
                Cursor = currentCursor;
            }
        }

        public virtual void OnNextWizardPage(WizardCommonPage page)
        {
        }

        public virtual void OnComeWizardPage(WizardCommonPage page)
        {
        }

        #endregion

        #region Event Handling

        private void btnBack_Click(object sender, EventArgs e)
        {
            BackPage(null);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            NextPage(null);
        }

        /// <summary>
        /// Starts the arguments uncancelled; what finishing does is left to an OnFinish override.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            OnFinish(new System.ComponentModel.CancelEventArgs(false));
        }

        /// <summary>
        /// Empty by default, so Cancel does not close the form unless a subclass overrides this.
        /// </summary>
        protected virtual void OnCancel(EventArgs e)
        {
        }

        protected virtual void OnFinish(System.ComponentModel.CancelEventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancel(EventArgs.Empty);
        }

        #endregion
    }
}
