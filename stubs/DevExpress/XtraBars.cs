// Replaces, for this program only, the DevExpress.XtraBars bar manager: bars become ToolStrips
// docked in the form (inside the BarDockControls), their item links become ToolStrip items that
// follow the bar items' settings, and popup menus open on a right click of a chosen control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom }

    [Flags]
    public enum BarCanDockStyle { Left = 1, Top = 2, Right = 4, Bottom = 8 }

    public enum BarItemVisibility { Always, Never }

    /// <summary>What a link shows: Caption text only, CaptionGlyph image and text, Standard and
    /// CaptionInMenu the image (the text when there is no image; edit items show no caption).</summary>
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    public enum BarButtonStyle { Default, DropDown }

    /// <summary>Which settings of a LinkPersistInfo the link takes instead of the item's.</summary>
    [Flags]
    public enum BarLinkUserDefines { None = 0, PaintStyle = 1, Width = 2 }

    /// <summary>A key combination shown for an item; held only.</summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>How the designer describes one link of a bar or menu.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
            UserDefines = userDefines;
            PaintStyle = paintStyle;
        }

        /// <param name="caption">not used: a link shows its item's caption</param>
        /// <param name="flag">not used by this replacement</param>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup,
            bool flag, bool visible, int width)
            : this(item, beginGroup)
        {
            UserDefines = userDefines;
            Visible = visible;
            Width = width;
        }

        /// <param name="extra">not used by this replacement</param>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup,
            bool flag, bool visible, int width, object extra, BarItemPaintStyle paintStyle)
            : this(userDefines, item, caption, beginGroup, flag, visible, width)
        {
            PaintStyle = paintStyle;
        }

        internal BarItem Item { get; }
        internal BarLinkUserDefines UserDefines { get; }
        internal bool BeginGroup { get; }
        internal bool Visible { get; }
        internal int Width { get; }
        internal BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>A list the designer fills with AddRange; the owner is told of each new entry.</summary>
    public class BarManagerCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal BarManagerCollection(Action<T> added)
        {
            this.added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added?.Invoke(item);
        }
    }

    /// <summary>The links of a bar or popup menu; each change shows at once.</summary>
    public class BarItemLinkCollection
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        internal BarItemLinkCollection(ToolStrip strip, bool inMenu)
        {
            Strip = strip;
            InMenu = inMenu;
        }

        internal ToolStrip Strip { get; }
        internal bool InMenu { get; }

        public int Count
        {
            get { return links.Count; }
        }

        public BarItemLink this[int index]
        {
            get { return links[index]; }
        }

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            return Add(new BarItemLink(this, item, beginGroup, true, 0, null));
        }

        internal BarItemLink Add(LinkPersistInfo info)
        {
            BarItemPaintStyle? paintStyle = null;
            if ((info.UserDefines & BarLinkUserDefines.PaintStyle) != 0) paintStyle = info.PaintStyle;
            int width = (info.UserDefines & BarLinkUserDefines.Width) != 0 ? info.Width : 0;
            return Add(new BarItemLink(this, info.Item, info.BeginGroup, info.Visible, width, paintStyle));
        }

        private BarItemLink Add(BarItemLink link)
        {
            links.Add(link);
            link.Item.Links.Add(link);
            link.Build(Strip.Items.Count);
            UpdateSeparators();
            return link;
        }

        public void Clear()
        {
            foreach (BarItemLink link in links)
            {
                link.Item.Links.Remove(link);
                link.RemoveParts();
            }
            links.Clear();
        }

        /// <summary>Shows a group's separator only when a visible link comes before it.</summary>
        internal void UpdateSeparators()
        {
            bool visibleBefore = false;
            foreach (BarItemLink link in links)
            {
                bool visible = link.IsVisible;
                if (link.Separator != null) link.Separator.Available = visible && visibleBefore;
                visibleBefore |= visible;
            }
        }
    }

    /// <summary>One showing of a bar item in a bar or menu, made of ToolStrip items: an optional
    /// separator, an optional caption label (edit items) and the item itself, whose Tag is this link.</summary>
    public class BarItemLink
    {
        private readonly BarItemLinkCollection owner;

        internal BarItemLink(BarItemLinkCollection owner, BarItem item, bool beginGroup, bool visible, int width,
            BarItemPaintStyle? paintStyle)
        {
            this.owner = owner;
            Item = item;
            BeginGroup = beginGroup;
            Visible = visible;
            Width = width;
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; }

        public string Caption
        {
            get { return Item.Caption; }
        }

        internal bool BeginGroup { get; }
        internal bool Visible { get; }
        internal int Width { get; }
        internal BarItemPaintStyle? PaintStyle { get; }
        internal bool InMenu
        {
            get { return owner.InMenu; }
        }

        internal ToolStripSeparator Separator { get; private set; }
        internal ToolStripLabel CaptionLabel { get; private set; }
        internal ToolStripItem Main { get; private set; }
        /// <summary>The editor control of an edit item's link.</summary>
        internal Control Editor { get; set; }

        internal bool IsVisible
        {
            get { return Visible && Item.Visibility != BarItemVisibility.Never; }
        }

        /// <summary>Creates the ToolStrip items and inserts them at index.</summary>
        internal void Build(int index)
        {
            ToolStripItemCollection items = owner.Strip.Items;
            if (BeginGroup)
            {
                Separator = new ToolStripSeparator();
                items.Insert(index++, Separator);
            }
            if (Item.ShowsCaptionLabel(this))
            {
                CaptionLabel = new ToolStripLabel();
                items.Insert(index++, CaptionLabel);
            }
            Main = Item.CreateMain(this);
            Main.Tag = this;
            items.Insert(index, Main);
            Refresh();
        }

        /// <summary>Takes the ToolStrip items away and returns where they were.</summary>
        internal int RemoveParts()
        {
            ToolStripItemCollection items = owner.Strip.Items;
            int index = items.Count;
            foreach (ToolStripItem part in new ToolStripItem[] { Separator, CaptionLabel, Main })
            {
                if (part == null) continue;
                int at = items.IndexOf(part);
                if (at >= 0) index = Math.Min(index, at);
                items.Remove(part);
                // A popup menu serving as the drop-down lives on after this link; the button gets a
                // throwaway drop-down to dispose instead (Mono refuses null there).
                ToolStripSplitButton splitButton = part as ToolStripSplitButton;
                if (splitButton != null && splitButton.DropDown is PopupMenu) splitButton.DropDown = new ToolStripDropDownMenu();
                part.Dispose();
            }
            Separator = null;
            CaptionLabel = null;
            Main = null;
            Editor = null;
            return index;
        }

        /// <summary>Makes the ToolStrip items anew, e.g. after the item's editor or style changed.</summary>
        internal void Rebuild()
        {
            Build(RemoveParts());
            owner.UpdateSeparators();
        }

        /// <summary>Makes the ToolStrip items show the item's current settings.</summary>
        internal void Refresh()
        {
            if (Main == null) return;
            Item.UpdateMain(this);
            bool visible = IsVisible;
            Main.Enabled = Item.Enabled;
            Main.Available = visible;
            if (Item.UseOwnFont && Item.OwnFont != null) Main.Font = Item.OwnFont;
            if (CaptionLabel != null)
            {
                CaptionLabel.Text = Item.Caption;
                CaptionLabel.Enabled = Item.Enabled;
                CaptionLabel.Available = visible;
            }
            owner.UpdateSeparators();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>The ToolStrip that shows a bar.</summary>
    internal sealed class BarStrip : ToolStrip
    {
        public BarStrip(Bar bar)
        {
            Bar = bar;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Top;
        }

        public Bar Bar { get; }
    }

    /// <summary>A toolbar or status bar: a ToolStrip docked on the side of the form its DockStyle names.</summary>
    public class Bar
    {
        public Bar()
        {
            Strip = new BarStrip(this);
            ItemLinks = new BarItemLinkCollection(Strip, false);
            LinksPersistInfo = new BarManagerCollection<LinkPersistInfo>(info => ItemLinks.Add(info));
        }

        internal BarStrip Strip { get; }
        internal BarManager Manager { get; set; }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.Left | BarCanDockStyle.Top | BarCanDockStyle.Right | BarCanDockStyle.Bottom;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarManagerCollection<LinkPersistInfo> LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; }

        private int dockRow;
        public int DockRow
        {
            get { return dockRow; }
            set
            {
                dockRow = value;
                Manager?.PlaceBar(this);
            }
        }

        private BarDockStyle dockStyle = BarDockStyle.Top;
        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set
            {
                dockStyle = value;
                Manager?.PlaceBar(this);
            }
        }

        public string Text
        {
            get { return Strip.Text; }
            set { Strip.Text = value; }
        }

        /// <summary>Adds a link to the item at the end of the bar.</summary>
        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }
    }

    /// <summary>The strip along one side of the form that holds the bars docked there.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
            Size = Size.Empty;
        }

        private IEnumerable<BarStrip> Strips()
        {
            foreach (Control control in Controls)
            {
                BarStrip strip = control as BarStrip;
                if (strip != null) yield return strip;
            }
        }

        /// <summary>Stacks the bars by DockRow (row 0 at the form's edge) and fits the size to them.</summary>
        internal void Arrange(BarManager manager)
        {
            List<BarStrip> strips = new List<BarStrip>(Strips());
            strips.Sort((a, b) =>
            {
                int c = a.Bar.DockRow.CompareTo(b.Bar.DockRow);
                if (c == 0) c = a.Bar.DockCol.CompareTo(b.Bar.DockCol);
                if (c == 0) c = manager.Bars.IndexOf(a.Bar).CompareTo(manager.Bars.IndexOf(b.Bar));
                return c;
            });
            // Docking goes from the back of the z-order, so the first row must be the last child.
            for (int i = 0; i < strips.Count; i++) Controls.SetChildIndex(strips[i], strips.Count - 1 - i);
            FitSize();
        }

        internal void FitSize()
        {
            int total = 0;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            foreach (BarStrip strip in Strips()) total += vertical ? strip.Width : strip.Height;
            if (vertical) Width = total;
            else Height = total;
        }
    }

    /// <summary>Puts the bars on the form and opens popup menus on right clicks.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private static readonly DockStyle[] DockSides = { System.Windows.Forms.DockStyle.Top, System.Windows.Forms.DockStyle.Bottom, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Right };

        private readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();
        private readonly HashSet<Control> watchedControls = new HashSet<Control>();
        private Control form;
        private bool initializing;

        public BarManager(IContainer container)
        {
            container?.Add(this);
            Bars = new BarManagerCollection<Bar>(bar =>
            {
                bar.Manager = this;
                PlaceBar(bar);
            });
            Items = new BarManagerCollection<BarItem>(null);
            RepositoryItems = new BarManagerCollection<RepositoryItem>(null);
            DockControls = new BarManagerCollection<BarDockControl>(null);
        }

        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public int MaxItemId { get; set; }
        public BarManagerCollection<Bar> Bars { get; }
        public BarManagerCollection<BarItem> Items { get; }
        public BarManagerCollection<RepositoryItem> RepositoryItems { get; }
        /// <summary>Top, bottom, left and right, in that order (the designer adds them so).</summary>
        public BarManagerCollection<BarDockControl> DockControls { get; }
        public Bar StatusBar { get; set; }

        /// <summary>The form the bars are docked in.</summary>
        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                Attach();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Attach();
        }

        /// <summary>From now on a right click on the control (on button release) raises the menu's
        /// BeforePopup and shows the menu there; null stops that.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (menu == null)
            {
                contextMenus.Remove(control);
                return;
            }
            if (watchedControls.Add(control)) control.MouseUp += OnContextControlMouseUp;
            contextMenus[control] = menu;
        }

        private void OnContextControlMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            Control control = (Control)sender;
            PopupMenu menu;
            if (contextMenus.TryGetValue(control, out menu)) menu.Show(control, e.Location);
        }

        private void Attach()
        {
            if (form == null || initializing) return;
            if (DockControls.Count == 0)
            {
                foreach (DockStyle side in DockSides)
                {
                    BarDockControl dock = new BarDockControl();
                    DockControls.Add(dock);
                    form.Controls.Add(dock);
                }
            }
            for (int i = 0; i < DockControls.Count && i < DockSides.Length; i++) DockControls[i].Dock = DockSides[i];
            foreach (Bar bar in Bars) PlaceBar(bar);
        }

        private BarDockControl DockControlFor(BarDockStyle style)
        {
            int index = style == BarDockStyle.Top ? 0 : style == BarDockStyle.Bottom ? 1 : style == BarDockStyle.Left ? 2 : style == BarDockStyle.Right ? 3 : -1;
            return index >= 0 && index < DockControls.Count ? DockControls[index] : null;
        }

        /// <summary>Moves the bar's ToolStrip into the dock control of its side.</summary>
        internal void PlaceBar(Bar bar)
        {
            if (form == null || initializing) return;
            BarDockControl target = DockControlFor(bar.DockStyle);
            BarDockControl current = bar.Strip.Parent as BarDockControl;
            if (current != target && current != null)
            {
                current.Controls.Remove(bar.Strip);
                current.Arrange(this);
            }
            if (target == null) return;
            bar.Strip.Dock = target.Dock;
            if (current != target)
            {
                target.Controls.Add(bar.Strip);
                bar.Strip.SizeChanged -= OnStripSizeChanged;
                bar.Strip.SizeChanged += OnStripSizeChanged;
            }
            target.Arrange(this);
        }

        private static void OnStripSizeChanged(object sender, EventArgs e)
        {
            BarDockControl dock = ((Control)sender).Parent as BarDockControl;
            dock?.FitSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in watchedControls) control.MouseUp -= OnContextControlMouseUp;
                watchedControls.Clear();
                contextMenus.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
