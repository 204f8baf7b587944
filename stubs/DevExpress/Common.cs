// Replaces, for this program only, the few DevExpress types that the grid, tree list, bars and
// editors parts all share: appearances, border styles, repository items and changing events.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours and font of a part of a control; the owner reads them when it paints.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>Settings of an in-place editor; the bar or grid that hosts it raises its events.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        /// <summary>Returns false when a handler cancelled the change.</summary>
        public bool RaiseEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        public void RaiseEditValueChanged(object sender, EventArgs e)
        {
            EditValueChanged?.Invoke(sender, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public bool AllowGrayed { get; set; }
        public string Caption { get; set; }
        public bool AutoWidth { get; set; }
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; } = DevExpress.Utils.HorzAlignment.Default;
    }
}

namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    /// <summary>A form with an Appearance whose colours and font it takes on.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnLoad(EventArgs e)
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            base.OnLoad(e);
        }
    }

    /// <summary>A label that paints with its Appearance.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Font != null && Font != Appearance.Font) Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            base.OnPaint(e);
        }
    }

    /// <summary>A panel with a DevExpress border style.</summary>
    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        private BorderStyles borderStyles = BorderStyles.Default;
        public new BorderStyles BorderStyle
        {
            get { return borderStyles; }
            set
            {
                borderStyles = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
