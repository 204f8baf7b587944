/*
 * Rebuilds the delete-data tree whenever a new DataTable is assigned. Columns are cleared and
 * regenerated, and a check-box column bound to a Checked field is placed first and made the only
 * editable column. The match status column is renamed and hidden.
 */
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    public partial class CtrlTreeDelData : CtrlBaseDelData
    {
        public override DataTable DataSource
        {
            get
            {
                // Returns null when the bound source is not a DataTable.
                return treeList.DataSource as DataTable;
            }
            set
            {
                this.treeList.DataSource = null;
                this.treeList.Columns.Clear();
                this.treeList.DataSource = value;
                // ForceInitialize creates the columns from the new table now, so the insert and
                // the match status lookup below can find them.
                this.treeList.ForceInitialize();
                this.treeList.BestFitColumns();
                TreeListColumn col = treeList.Columns.Insert(0);
                col.Caption = "选择";
                col.FieldName = "Checked";
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                chk.AllowGrayed = false;
                col.ColumnEdit = chk;
                col.Visible = true;
                col.VisibleIndex = 0;
                col.Width = 75;
                foreach (TreeListColumn column in this.treeList.Columns)
                {
                    column.OptionsColumn.AllowEdit = column.Caption == "选择";
                }
                treeList.Columns[DataCompareObject.MatchStatusColumnName].Caption = "匹配状态";
                treeList.Columns[DataCompareObject.MatchStatusColumnName].Visible = false;
            }
        }
    }
}
