/*
 * Shows the rows linked to one row with a check box each, and on OK removes the link for every
 * checked row. The caller sets DataSouce, MatchedRows, CurrentRow, DataCompare and IsSrc before
 * showing the dialog, because Load reads the first two and btnOK_Click reads all five. Load copies
 * MatchedRows into DataSouce in order, so the grid row at index i and MatchedRows[i] stay paired.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Plover.Forms.UIBase;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    /// <summary>
    /// 删除当前行的部分关联：列出与 CurrentRow 关联的行，删除勾选行的关联。
    /// </summary>
    public partial class FrmDelRelation : BaseDialog
    {
        #region Constants

        /// <summary>
        /// Shared by Load, which adds the bool column, and btnOK_Click, which reads it for each
        /// row.
        /// </summary>
        private const string CheckedColumnName = "Checked";

        #endregion

        #region Instance Fields

        private readonly CtrlBaseDelData ctrl;
        private DataRow currentRow;
        private DataCompareObject dataCompare;
        private DataRow[] matchedRows;
        private bool isSrc;
        private GridView matchedView;
        private DataTable dataSouce;

        #endregion

        #region Constructors

        public FrmDelRelation(CtrlBaseDelData ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // The grid control is hosted in pnlMain here and receives its data only in Load.
            pnlMain.Controls.Add(ctrl);
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// 要删除关联的行。
        /// </summary>
        public DataRow CurrentRow
        {
            get { return currentRow; }
            set { currentRow = value; }
        }

        public DataCompareObject DataCompare
        {
            get { return dataCompare; }
            set { dataCompare = value; }
        }

        /// <summary>
        /// 与 CurrentRow 关联的行；IsSrc 为 true 时是源表的行，否则是目标表的行。
        /// </summary>
        public DataRow[] MatchedRows
        {
            get { return matchedRows; }
            set { matchedRows = value; }
        }

        public bool IsSrc
        {
            get { return isSrc; }
            set { isSrc = value; }
        }

        /// <summary>
        /// 显示关联行的表格视图，可以不设置。
        /// </summary>
        public GridView MatchedView
        {
            get { return matchedView; }
            set { matchedView = value; }
        }

        /// <summary>
        /// 关联行所在表的空副本，由调用方设置；显示时加入 Checked 列和关联行的副本。
        /// </summary>
        public DataTable DataSouce
        {
            get { return dataSouce; }
            set { dataSouce = value; }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Checked 列必须是最后一列：CtrlGridDelData 去掉最后一个生成的列，再在最前面加入勾选列。
        /// 第 i 行是 MatchedRows[i] 的副本。
        /// </summary>
        private void FrmDelRelation_Load(object sender, EventArgs e)
        {
            DataColumn column = dataSouce.Columns.Add(CheckedColumnName, typeof(bool));
            // Imported rows start unchecked instead of DBNull.
            column.DefaultValue = false;
            foreach (DataRow row in matchedRows)
            {
                // ImportRow appends copies, so ticking a box never touches the source rows;
                // pairing by index assumes DataSouce starts empty.
                dataSouce.ImportRow(row);
            }
            ctrl.Dock = DockStyle.Fill;
            ctrl.DataSource = dataSouce;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataSouce.Rows.Count; i++)
            {
                // true.Equals treats false, DBNull and any non-bool value as unchecked.
                // DataTable.Rows keeps import order even if the grid is sorted, so index i still
                // maps to MatchedRows[i].
                if (true.Equals(dataSouce.Rows[i][CheckedColumnName]))
                {
                    // In both branches the source-table row goes first: when IsSrc the matched row
                    // is from the source table, otherwise CurrentRow is.
                    if (isSrc)
                    {
                        dataCompare.DelMatchData(matchedRows[i], currentRow);
                    }
                    else
                    {
                        dataCompare.DelMatchData(currentRow, matchedRows[i]);
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
