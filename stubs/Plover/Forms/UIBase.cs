// Replaces, for this program only, the framework's base forms and controls
// (ZENROVIA.Plover.Forms.UIBase): BaseForm with its style hook, BaseDialog, BaseUserControl and
// FrmHeaderContainer, the form with a title header that the main screens derive from.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZENROVIA.Plover.Forms.UIBase
{
    /// <summary>Look of a framework form; derived forms read it in InitStyle.</summary>
    public enum EnumFormStyles { Square, OfficeBlue }

    /// <summary>Application form. InitStyle runs once on load, before the Load handlers.</summary>
    public class BaseForm : XtraForm
    {
        private bool styled;

        public EnumFormStyles FormStyle { get; set; } = EnumFormStyles.OfficeBlue;

        /// <summary>Applies the form style; derived forms override it and call the base.</summary>
        protected virtual void InitStyle() { }

        protected override void OnLoad(EventArgs e)
        {
            if (!styled)
            {
                styled = true;
                InitStyle();
            }
            base.OnLoad(e);
        }
    }

    /// <summary>Application dialog: fixed border, no minimise/maximise, centred on its owner.</summary>
    public class BaseDialog : XtraForm
    {
        public BaseDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>Application user control.</summary>
    public class BaseUserControl : UserControl { }

    /// <summary>
    /// A BaseForm with a header strip (icon, title, description) docked at the top. panel1 is a
    /// hidden placeholder whose bounds the derived designers set.
    /// </summary>
    public class FrmHeaderContainer : BaseForm
    {
        protected PanelControl panelHeader;
        protected PictureBox pbIcon;
        protected LabelControl labTitle;
        protected LabelControl labDescription;
        protected Panel panel1;

        public FrmHeaderContainer()
        {
            panelHeader = new PanelControl();
            pbIcon = new PictureBox();
            labTitle = new LabelControl();
            labDescription = new LabelControl();
            panel1 = new Panel();

            panelHeader.SuspendLayout();
            SuspendLayout();

            pbIcon.Name = "pbIcon";
            pbIcon.Location = new Point(12, 12);
            pbIcon.Size = new Size(40, 40);
            pbIcon.SizeMode = PictureBoxSizeMode.Zoom;

            labTitle.Name = "labTitle";
            labTitle.Location = new Point(60, 10);

            labDescription.Name = "labDescription";
            labDescription.Location = new Point(62, 38);

            panelHeader.Name = "panelHeader";
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Height = 63;
            panelHeader.BackColor = Color.White;
            panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelHeader.Controls.Add(pbIcon);
            panelHeader.Controls.Add(labTitle);
            panelHeader.Controls.Add(labDescription);

            panel1.Name = "panel1";
            panel1.Visible = false;

            Controls.Add(panel1);
            Controls.Add(panelHeader);

            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ResumeLayout(false);
        }
    }
}
