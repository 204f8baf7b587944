// Replaces, for this program only, the DevExpress.XtraBars bar items: buttons (also with a
// drop-down menu), check items, static text and in-place editors (check box, combo box, text box).
// Each link of an item is a ToolStrip item that follows the item's settings as they change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public abstract class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private Image glyph;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private Font ownFont;
        private bool useOwnFont;

        internal readonly List<BarItemLink> Links = new List<BarItemLink>();

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// The shortcut is only stored in this stub, and no key press is watched for it, unlike
        /// DevExpress, where pressing the item's shortcut invokes the item as a click would.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        /// <summary>
        /// The super tip is only stored in this stub, and no tool tip is ever shown for the item's
        /// links, unlike DevExpress, which shows it when the pointer rests on a link.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; RefreshLinks(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; RefreshLinks(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; RefreshLinks(); }
        }

        /// <summary>Never hides every link of the item.</summary>
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; RefreshLinks(); }
        }

        /// <summary>The font the links use when UseOwnFont is set.</summary>
        public Font OwnFont
        {
            get { return ownFont; }
            set { ownFont = value; RefreshLinks(); }
        }

        public bool UseOwnFont
        {
            get { return useOwnFont; }
            set { useOwnFont = value; RefreshLinks(); }
        }

        /// <summary>Raised when the user clicks one of the item's links.</summary>
        public event ItemClickEventHandler ItemClick;

        internal abstract ToolStripItem CreateMain(BarItemLink link);

        /// <summary>Makes link.Main show the item's current settings.</summary>
        internal abstract void UpdateMain(BarItemLink link);

        internal virtual bool ShowsCaptionLabel(BarItemLink link)
        {
            return false;
        }

        /// <summary>A click on a disabled or hidden link does nothing (Mono's PerformClick does not check).</summary>
        internal bool CanClick(BarItemLink link)
        {
            return enabled && link.IsVisible;
        }

        internal void RaiseItemClick(BarItemLink link)
        {
            if (CanClick(link)) ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal void RefreshLinks()
        {
            foreach (BarItemLink link in Links.ToArray()) link.Refresh();
        }

        internal void RebuildLinks()
        {
            foreach (BarItemLink link in Links.ToArray()) link.Rebuild();
        }

        /// <summary>Text, image and display style of a button-like link.</summary>
        internal void ApplyButtonLook(BarItemLink link)
        {
            ToolStripItem main = link.Main;
            main.Text = Caption;
            main.Image = Glyph;
            BarItemPaintStyle style = link.PaintStyle ?? BarItemPaintStyle.Standard;
            if (Glyph == null || style == BarItemPaintStyle.Caption) main.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (link.InMenu || style == BarItemPaintStyle.CaptionGlyph) main.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else main.DisplayStyle = ToolStripItemDisplayStyle.Image;
        }
    }

    /// <summary>A button; with ButtonStyle DropDown and a DropDownControl it is a split button whose
    /// arrow opens that popup menu.</summary>
    public class BarButtonItem : BarItem
    {
        private BarButtonStyle buttonStyle = BarButtonStyle.Default;
        private PopupMenu dropDownControl;

        public BarButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; RebuildLinks(); }
        }

        public PopupMenu DropDownControl
        {
            get { return dropDownControl; }
            set { dropDownControl = value; RebuildLinks(); }
        }

        internal override ToolStripItem CreateMain(BarItemLink link)
        {
            if (!link.InMenu && buttonStyle == BarButtonStyle.DropDown && dropDownControl != null)
            {
                ToolStripSplitButton split = new ToolStripSplitButton();
                split.DropDown = dropDownControl;
                split.ButtonClick += delegate { RaiseItemClick(link); };
                return split;
            }
            ToolStripItem button = link.InMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            button.Click += delegate { RaiseItemClick(link); };
            return button;
        }

        internal override void UpdateMain(BarItemLink link)
        {
            ApplyButtonLook(link);
        }
    }

    /// <summary>A toggle button: a click flips Checked, then raises ItemClick.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; RefreshLinks(); }
        }

        internal override ToolStripItem CreateMain(BarItemLink link)
        {
            ToolStripItem button = link.InMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            button.Click += delegate
            {
                if (!CanClick(link)) return;
                Checked = !Checked;
                RaiseItemClick(link);
            };
            return button;
        }

        internal override void UpdateMain(BarItemLink link)
        {
            ApplyButtonLook(link);
            ToolStripButton button = link.Main as ToolStripButton;
            if (button != null) button.Checked = isChecked;
            ToolStripMenuItem menuItem = link.Main as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = isChecked;
        }
    }

    /// <summary>Static text.</summary>
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateMain(BarItemLink link)
        {
            return new ToolStripLabel();
        }

        internal override void UpdateMain(BarItemLink link)
        {
            link.Main.Text = Caption;
        }
    }

    /// <summary>Hosts an edit item's editor at the width the item asks for (sized through the
    /// editor itself, which Mono's ToolStripControlHost would otherwise leave at its default size).</summary>
    internal sealed class EditorHost : ToolStripControlHost
    {
        public EditorHost(Control editor) : base(editor)
        {
        }

        public int EditorWidth
        {
            get { return Control.Width; }
            set
            {
                if (Control.Width == value) return;
                Control.Width = value;
                Owner?.PerformLayout();
            }
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return new Size(Control.Width, Control.Height);
        }
    }

    /// <summary>An in-place editor on a bar. Edit chooses it: RepositoryItemCheckEdit a check box
    /// (EditValue a bool), RepositoryItemComboBox a combo box of its Items (EditValue the chosen item;
    /// a pick-only list unless TextEditStyle is Standard), anything else a text box (EditValue the text).
    /// A user edit raises Edit.EditValueChanging (a cancel puts the old value back), then sets
    /// EditValue and raises EditValueChanged here and on Edit. Setting EditValue from code updates
    /// the editor and raises EditValueChanged here only.</summary>
    public class BarEditItem : BarItem
    {
        private const int DefaultEditorWidth = 100;

        private RepositoryItem edit;
        private object editValue;
        private int width;
        private int syncing;

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit
        {
            get { return edit; }
            set
            {
                RepositoryItemComboBox oldCombo = edit as RepositoryItemComboBox;
                if (oldCombo != null) oldCombo.Changed -= OnComboChanged;
                edit = value;
                RepositoryItemComboBox combo = edit as RepositoryItemComboBox;
                if (combo != null) combo.Changed += OnComboChanged;
                RebuildLinks();
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                SyncEditors();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Editor width where the link sets none.</summary>
        public int Width
        {
            get { return width; }
            set { width = value; RefreshLinks(); }
        }

        internal override bool ShowsCaptionLabel(BarItemLink link)
        {
            return link.PaintStyle == BarItemPaintStyle.Caption || link.PaintStyle == BarItemPaintStyle.CaptionGlyph;
        }

        internal override ToolStripItem CreateMain(BarItemLink link)
        {
            Control editor;
            RepositoryItemCheckEdit checkEdit = edit as RepositoryItemCheckEdit;
            RepositoryItemComboBox comboEdit = edit as RepositoryItemComboBox;
            if (checkEdit != null)
            {
                CheckBox box = new CheckBox { Text = checkEdit.Caption ?? string.Empty, AutoSize = true };
                box.CheckedChanged += delegate { OnUserEdit(box.Checked); };
                editor = box;
            }
            else if (comboEdit != null)
            {
                ComboBox box = new ComboBox();
                box.TextChanged += delegate
                {
                    if (box.DropDownStyle == ComboBoxStyle.DropDown) OnUserEdit(box.Text);
                };
                box.SelectedIndexChanged += delegate
                {
                    if (box.DropDownStyle == ComboBoxStyle.DropDownList) OnUserEdit(box.SelectedItem);
                };
                editor = box;
            }
            else
            {
                TextBox box = new TextBox();
                box.TextChanged += delegate { OnUserEdit(box.Text); };
                editor = box;
            }
            link.Editor = editor;
            EditorHost host = new EditorHost(editor);
            host.EditorWidth = EditorWidth(link);
            if (comboEdit != null) FillCombo(link);
            SyncEditor(link);
            return host;
        }

        internal override void UpdateMain(BarItemLink link)
        {
            ((EditorHost)link.Main).EditorWidth = EditorWidth(link);
        }

        private int EditorWidth(BarItemLink link)
        {
            if (link.Width > 0) return link.Width;
            if (width > 0) return width;
            if (link.Editor is CheckBox) return link.Editor.PreferredSize.Width;
            return DefaultEditorWidth;
        }

        private void OnComboChanged(object sender, EventArgs e)
        {
            foreach (BarItemLink link in Links) FillCombo(link);
        }

        private void FillCombo(BarItemLink link)
        {
            ComboBox box = link.Editor as ComboBox;
            RepositoryItemComboBox comboEdit = edit as RepositoryItemComboBox;
            if (box == null || comboEdit == null) return;
            syncing++;
            try
            {
                box.DropDownStyle = comboEdit.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                box.BeginUpdate();
                box.Items.Clear();
                foreach (object item in comboEdit.Items)
                {
                    if (item != null) box.Items.Add(item);
                }
                box.EndUpdate();
            }
            finally
            {
                syncing--;
            }
            SyncEditor(link);
        }

        private void SyncEditors()
        {
            foreach (BarItemLink link in Links) SyncEditor(link);
        }

        /// <summary>Shows EditValue in the link's editor without raising any change.</summary>
        private void SyncEditor(BarItemLink link)
        {
            syncing++;
            try
            {
                string text = editValue == null ? string.Empty : editValue.ToString();
                CheckBox check = link.Editor as CheckBox;
                ComboBox combo = link.Editor as ComboBox;
                TextBox textBox = link.Editor as TextBox;
                if (check != null)
                {
                    bool value = editValue is bool && (bool)editValue;
                    if (check.Checked != value) check.Checked = value;
                }
                else if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    int index = editValue == null ? -1 : combo.Items.IndexOf(editValue);
                    if (combo.SelectedIndex != index) combo.SelectedIndex = index;
                }
                else if (combo != null)
                {
                    if (combo.Text != text) combo.Text = text;
                }
                else if (textBox != null && textBox.Text != text)
                {
                    textBox.Text = text;
                    textBox.SelectionStart = text.Length;
                }
            }
            finally
            {
                syncing--;
            }
        }

        private void OnUserEdit(object newValue)
        {
            if (syncing > 0) return;
            object oldValue = editValue;
            if (Equals(oldValue, newValue)) return;
            ChangingEventArgs args = new ChangingEventArgs(oldValue, newValue);
            if (edit != null && !edit.RaiseEditValueChanging(args))
            {
                SyncEditors();
                return;
            }
            editValue = args.NewValue;
            SyncEditors();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            edit?.RaiseEditValueChanged(this, EventArgs.Empty);
        }
    }
}
