/*
 * Tree-based delete-data view that can hide columns by caption.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    public partial class CtrlTreeDelData : CtrlBaseDelData
    {
        public CtrlTreeDelData()
        {
            InitializeComponent();
        }
        public override void HideColumns(String[] columnCaptions)
        {
            foreach (string caption in columnCaptions)
            {
                foreach (TreeListColumn column in this.treeList.Columns)
                {
                    // Besides exact caption matches, any column captioned Checked is also hidden.
                    // This happens only when at least one caption is passed, because the test sits
                    // inside the caption loop.
                    if (column.Caption.Equals(caption) || column.Caption.Equals("Checked"))
                    {
                        column.Visible = false;
                    }
                }
            }
        }
    }
}
