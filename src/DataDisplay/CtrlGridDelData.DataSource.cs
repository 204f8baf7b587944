/*
 * Rebuilds the delete-data grid whenever a new DataTable is assigned. The old columns are cleared,
 * and the table's columns are regenerated and sized. A check-box column bound to a Checked field
 * is then placed in front and made the only editable column, and the match status column is
 * renamed and hidden.
 */
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors.Repository;
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    public partial class CtrlGridDelData : CtrlBaseDelData
    {
        public override DataTable DataSource
        {
            get
            {
                return this.grdMatch.DataSource as DataTable;
            }
            set
            {
                this.grdMatch.DataSource = null;
                this.grvMatch.Columns.Clear();
                this.grdMatch.DataSource = value;
                this.grvMatch.BestFitColumns();
                // Removes the grid column generated for the table's last column. The count is
                // taken before the check column is inserted at position 0.
                grvMatch.Columns.RemoveAt(value.Columns.Count - 1);
                // Insert(0) makes the check column first in the collection, and VisibleIndex 0
                // also shows it first on screen.
                DevExpress.XtraGrid.Columns.GridColumn col = grvMatch.Columns.Insert(0);
                col.Caption = "选择";
                col.FieldName = "Checked";
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                chk.AllowGrayed = false;
                col.ColumnEdit = chk;
                col.Visible = true;
                col.VisibleIndex = 0;
                col.Width = 75;
                foreach (DevExpress.XtraGrid.Columns.GridColumn column  in this.grvMatch.Columns)
                {
                    column.OptionsColumn.AllowEdit = column.Caption == "选择";
                }
                grvMatch.Columns[DataCompareObject.MatchStatusColumnName].Caption = "匹配状态";
                grvMatch.Columns[DataCompareObject.MatchStatusColumnName].Visible = false;
            }
        }
    }
}
