// Replaces, for this program only, the DevExpress.XtraTab tab control and tab page with the
// System.Windows.Forms TabControl and TabPage.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>The tab pages of an XtraTabControl, kept in the underlying TabControl.</summary>
    public class XtraTabPageCollection
    {
        private readonly TabControl.TabPageCollection pages;

        internal XtraTabPageCollection(TabControl.TabPageCollection pages)
        {
            this.pages = pages;
        }

        /// <summary>Adds a new empty page at the end and returns it.</summary>
        public XtraTabPage Add()
        {
            XtraTabPage page = new XtraTabPage();
            pages.Add(page);
            return page;
        }

        public void AddRange(XtraTabPage[] newPages)
        {
            foreach (XtraTabPage page in newPages) pages.Add(page);
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection tabPages;

        public XtraTabControl()
        {
            tabPages = new XtraTabPageCollection(base.TabPages);
        }

        public new XtraTabPageCollection TabPages
        {
            get { return tabPages; }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                // The designer selects a page before adding it; a page that is not here yet is left
                // for the control's default (first page) selection.
                if (value == null || base.TabPages.Contains(value)) SelectedTab = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
