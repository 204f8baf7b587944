#region Using

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Plover.Forms.UIBase;
using ZENROVIA.Plover.Protocol;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.RelationExamineFrom
{
    /// <summary>
    /// 列出提交审核的数据对比，选中的一条的编号由 FileID 返回。
    /// </summary>
    public partial class FrmSubmitList : BaseDialog
    {
        #region Instance Fields

        /// <summary>
        /// Stays null until Accept succeeds, so FileID is null after a cancel.
        /// </summary>
        private string fileID;

        #endregion

        #region Constructors

        /// <summary>
        /// Private so the form is only made through CreateInstance, which loads the list before the
        /// form is shown.
        /// </summary>
        private FrmSubmitList()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// 选中的提交记录的编号（ID）。
        /// </summary>
        public string FileID
        {
            get { return fileID; }
        }

        #endregion

        #region Static Methods

        public static FrmSubmitList CreateInstance()
        {
            FrmSubmitList frm = new FrmSubmitList();
            frm.LoadData();
            return frm;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// 内容列（SubmitBody）不显示，绑定前去掉。
        /// </summary>
        private void LoadData()
        {
            DataTable table = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>())
                .GetBudgetRelationExamineData(string.Empty).Tables[0];
            // Columns.Remove throws when the result has no SubmitBody column.
            table.Columns.Remove("SubmitBody");
            grdSubmit.DataSource = table;
            // Captions are set after binding because the grid creates its columns from the bound
            // table.
            GetColumn(table, "ID").Visible = false;
            GetColumn(table, "SubmitTitle").Caption = "标题";
            GetColumn(table, "Submitter").Caption = "提交人";
            GetColumn(table, "SubmitTime").Caption = "提交时间";
            GetColumn(table, "ExamineStatus").Caption = "审核状态";
            GetColumn(table, "Suggestion").Caption = "审核意见";
        }

        /// <summary>
        /// 表格列按字段的实际名称查找（数据库返回的列名大小写可能不同）。
        /// </summary>
        private GridColumn GetColumn(DataTable table, string columnName)
        {
            // A field missing from the table gives null here and a NullReferenceException.
            return grvSubmit.Columns[table.Columns[columnName].ColumnName];
        }

        private void Accept()
        {
            // A negative handle means no data row is focused.
            if (grvSubmit.FocusedRowHandle < 0)
            {
                SysMessageBox.ShowInformation("请选择一个提交的关联结果。");
                return;
            }
            // ID is read as text whatever its column type.
            fileID = grvSubmit.GetDataRow(grvSubmit.FocusedRowHandle)["ID"].ToString();
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Event Handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void grdSubmit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = grvSubmit.CalcHitInfo(new Point(e.X, e.Y));
            // Double-clicks on headers or empty space are ignored; only a cell or the row
            // indicator accepts.
            if (hitInfo.HitTest == GridHitTest.RowCell || hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                Accept();
            }
        }

        #endregion
    }
}
