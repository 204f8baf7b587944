// Replaces, for this program only, the DevExpress.XtraEditors controls this module uses
// (SimpleButton, MemoEdit, CheckEdit, SplitterControl, ProgressBarControl) with the matching
// System.Windows.Forms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    internal static class AppearanceApplier
    {
        /// <summary>Gives the control the font and colours its appearance asks for.</summary>
        public static void Apply(AppearanceObject appearance, Control control)
        {
            if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
        }
    }

    /// <summary>A push button that takes on the font and colours of its Appearance.</summary>
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnCreateControl()
        {
            AppearanceApplier.Apply(Appearance, this);
            base.OnCreateControl();
        }
    }

    /// <summary>A multi-line text box; EditValue is its text.</summary>
    public class MemoEdit : TextBox
    {
        private readonly RepositoryItemMemoEdit properties = new RepositoryItemMemoEdit();

        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
            properties.Initialized += delegate { ApplyProperties(); };
        }

        public RepositoryItemMemoEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnCreateControl()
        {
            ApplyProperties();
            base.OnCreateControl();
        }

        private void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            if (properties.BorderStyle == BorderStyles.NoBorder) BorderStyle = BorderStyle.None;
            else if (properties.BorderStyle != BorderStyles.Default) BorderStyle = BorderStyle.FixedSingle;
            AppearanceApplier.Apply(properties.Appearance, this);
        }
    }

    /// <summary>A check box whose text is Properties.Caption.</summary>
    public class CheckEdit : CheckBox
    {
        /// <summary>Check-box settings that make the owner take them on at EndInit.</summary>
        private sealed class CheckEditProperties : RepositoryItemCheckEdit, ISupportInitialize
        {
            internal CheckEdit Owner;

            void ISupportInitialize.BeginInit() { }

            void ISupportInitialize.EndInit()
            {
                Owner.ApplyProperties();
            }
        }

        private readonly CheckEditProperties properties = new CheckEditProperties();

        public CheckEdit()
        {
            properties.Owner = this;
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        protected override void OnCreateControl()
        {
            ApplyProperties();
            base.OnCreateControl();
        }

        private void ApplyProperties()
        {
            if (properties.Caption != null) Text = properties.Caption;
            AppearanceApplier.Apply(properties.Appearance, this);
        }
    }

    /// <summary>A splitter; its skin settings are held only.</summary>
    public class SplitterControl : Splitter
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A progress bar; Position is its value, kept within 0..Properties.Maximum.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            Maximum = properties.Maximum;
            properties.MaximumChanged += delegate
            {
                int max = Math.Max(properties.Maximum, Minimum);
                if (Value > max) Value = max;
                Maximum = max;
            };
        }

        public RepositoryItemProgressBar Properties
        {
            get { return properties; }
        }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
