// Replaces, for this program only, the DevExpress.XtraBars popup menu with a ContextMenuStrip
// whose entries are the menu's item links.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu of bar item links. Before it opens (on a right click set up with
    /// BarManager.SetPopupContextMenu, or as a drop-down button's menu) it raises BeforePopup; a
    /// cancel, or no visible entry left, keeps it closed. Its Items are the entries' ToolStrip items.</summary>
    public class PopupMenu : System.Windows.Forms.ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu(IContainer container) : base(container)
        {
            ItemLinks = new BarItemLinkCollection(this, true);
            LinksPersistInfo = new BarManagerCollection<LinkPersistInfo>(info => ItemLinks.Add(info));
        }

        public BarManager Manager { get; set; }
        public BarManagerCollection<LinkPersistInfo> LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; }

        public event CancelEventHandler BeforePopup;

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            bool anyVisible = false;
            foreach (System.Windows.Forms.ToolStripItem item in Items)
            {
                if (item.Available && !(item is System.Windows.Forms.ToolStripSeparator)) anyVisible = true;
            }
            e.Cancel = args.Cancel || !anyVisible;
            base.OnOpening(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
