/*
 * Grid-based delete-data view that can hide columns by caption. BestFitMaxRowCount limits column
 * auto-sizing to the first 100 rows.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    public partial class CtrlGridDelData : CtrlBaseDelData
    {
        public CtrlGridDelData()
        {
            InitializeComponent();
            this.grvMatch.BestFitMaxRowCount = 100;
        }


        public override void HideColumns(String[] columnCaptions)
        {
            foreach (string caption in columnCaptions)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grvMatch.Columns)
                {
                    // Captions are compared exactly and case-sensitively. Every column with a
                    // matching caption is hidden, and captions with no column are ignored.
                    if (column.Caption.Equals(caption))
                    {
                        column.Visible = false;
                    }
                }
            }
        }

    }
}
