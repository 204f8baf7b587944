/*
 * Loads eight colour swatches from the comparison's variables, lets the user repick any of them,
 * and saves them back only on OK. The constructor and btnOK_Click walk the same Swatches() array
 * keyed by each Tag, so a new swatch needs both an array entry and a Tag; closing without OK
 * leaves the variables untouched.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using ZENROVIA.Plover.Forms.UIBase;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    /// <summary>
    /// 设置各匹配状态的前景色和背景色。每个色块的 Tag 是它对应的变量名，颜色以 ARGB 整数文本保存。
    /// </summary>
    public partial class FrmCustomSetting : BaseDialog
    {
        #region Instance Fields

        private readonly DataCompareObject dataCompare;

        #endregion

        #region Constructors

        public FrmCustomSetting(DataCompareObject dataCompare)
        {
            InitializeComponent();
            this.dataCompare = dataCompare;
            foreach (Control swatch in Swatches())
            {
                // Example: a stored "-65536" parses to ARGB 0xFFFF0000, opaque red; btnOK_Click
                // writes the same text back, so values round-trip.
                swatch.BackColor = Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable[(string)swatch.Tag]));
            }
        }

        #endregion

        #region Instance Methods

        private Control[] Swatches()
        {
            return new Control[]
                       {
                           pnlAutoMatchcForeColor, pnlAutoMatchcBackColor,
                           pnlManuMatchForeColor, pnlManuMatchBackColor,
                           pnlMultiMatchForeColor, pnlMultiMatchBackColor,
                           pnlUnMatchForeColor, pnlUnMatchBackColor
                       };
        }

        #endregion

        #region Event Handling

        private void pnlColor_Click(object sender, EventArgs e)
        {
            Control swatch = (Control)sender;
            colorDialog.Color = swatch.BackColor;
            // The colour dialog starts at the swatch's current colour, and on Cancel the swatch
            // keeps it.
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                swatch.BackColor = colorDialog.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Control swatch in Swatches())
            {
                dataCompare.Data.Variable[(string)swatch.Tag] = swatch.BackColor.ToArgb().ToString();
            }
            // Setting DialogResult closes the modal dialog and tells the caller the variables were
            // updated.
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
