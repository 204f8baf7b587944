// Replaces, for this program only, the DevExpress.XtraEditors editor settings (repository items
// for text, memo, combo box and progress bar editors) and the editor button and text-edit-style
// types that the designers fill in.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles
    {
        /// <summary>The user can type into the editor.</summary>
        Standard,
        /// <summary>The user can only pick a value from the list.</summary>
        DisableTextEditor,
        /// <summary>The user can only pick a value from the list.</summary>
        HideTextEditor
    }

    /// <summary>A button of a button editor; the combo box always shows its drop-down arrow.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }
    }

    /// <summary>The list of a combo box; the editors showing it follow its changes.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;

        public void AddRange(object[] items)
        {
            foreach (object item in items) Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>Settings of a MemoEdit; EndInit makes the memo take them on.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit, ISupportInitialize
    {
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        internal event EventHandler Initialized;

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            Initialized?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings of a combo box editor: its list and whether the user may type.</summary>
    public class RepositoryItemComboBox : RepositoryItem
    {
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemComboBox()
        {
            Items.Changed += delegate { OnChanged(); };
        }

        /// <summary>Raised when the list or the text edit style changes.</summary>
        internal event EventHandler Changed;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                OnChanged();
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings of a ProgressBarControl; a new Maximum shows at once.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int maximum = 100;

        internal event EventHandler MaximumChanged;

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                MaximumChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
