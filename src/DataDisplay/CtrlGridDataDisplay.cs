/*
 * Shows the destination table of a data comparison in a DevExpress grid bound to that table's
 * DefaultView. RefleshDataSource binds the filtered view and must run before
 * RefleshDataCompareControlSettings. That method reads the bound columns to apply captions,
 * match-status colours from Data.Data.Variable, a count summary, hidden columns, the editable
 * check column and the sort order. Checked rows are tracked in each row's boolean "IsCheck"
 * column, which is separate from the grid's multi-row highlight selection: CheckList reads the
 * first, GetSelectedRows the second. Double-clicking a cell or row indicator, outside examine
 * mode, matches CurrentSrcRow by hand to every highlighted row through Data.MatchData.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Forms.MessageBox;


namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 数据显示控件
    /// </summary>
    public partial class CtrlGridDataDisplay : CtrlBaseDataDisplay
    {
        public CtrlGridDataDisplay()
        {
            // Once the designer has built the grid, the column width fitting in RefleshDataSource
            // is limited to measuring 100 rows.
            InitializeComponent();
            //设置数据显示的基本参数，主要是对DevEXpress的控件方便使用的设置
            gridView.BestFitMaxRowCount = 100;
            m_BaseDelData = new CtrlGridDelData();
        }

  
     
        #region 1.重写基类属性
        /// <summary>
        /// 已选择项
        /// </summary>
        public override DataRow[] CheckList
        {
            // The getter queries the rows again on every read, and assignments are ignored, so
            // CheckList always reflects the current IsCheck values.
            get { return SetCheckList(); }
            set { }
        }
        #endregion

        #region 2.重写基类方法
        /// <summary>
        /// 全部选择
        /// </summary>
        public override void CheckAllItem()
        {
          // Only rows the view currently shows are set. When RefleshDataSource has filtered a
          // 10-row table down to 4 rows, 4 rows become checked and the hidden 6 keep their old
          // value.
          for (int i = 0; i < gridView.RowCount; i++)
          {
            gridView.GetDataRow(i)["IsCheck"] = true;
          }
        }

        /// <summary>
        /// 重置焦点行
        /// </summary>
        public override void FocusedRowHandle()
        { 
            // A handle of -1 leaves no row focused, so GetFocusedRow returns null until the user
            // or SetFocusedRow focuses a row again.
            gridView.FocusedRowHandle = -1;
        }

        /// <summary>
        /// 全部不选择
        /// </summary>
        public override void DeselectAll()
        {
            // The same visible-rows-only rule as in CheckAllItem applies, so rows hidden by the
            // filter stay checked.
            for (int i = 0; i < gridView.RowCount; i++)
            {
                gridView.GetDataRow(i)["IsCheck"] = false;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="filter">过滤条件</param>
        public override void RefleshDataSource(string filter)
        {
            // Unbinding and clearing the columns makes the grid generate its columns again from
            // the table. All captions, visibility, colours and sorting from
            // RefleshDataCompareControlSettings are therefore lost and must be applied again after
            // every call.
            gridControl.DataSource = null;
            gridView.Columns.Clear();
         // The filter is set on the table's shared DefaultView, so anything else bound to that
         // view sees the same rows. An invalid filter expression throws here.
         Data.Data.DesDataTable.DefaultView.RowFilter = filter;
            gridControl.DataSource = Data.Data.DesDataTable.DefaultView;
            gridView.BestFitColumns();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 设置已选择的行
        /// </summary>
        /// <returns>已选择的行</returns>
        private DataRow[] SetCheckList()
        {
          // Select runs on the whole table, not the filtered view, so checked rows hidden by the
          // current filter are still returned.
          return (gridView.DataSource as DataView).Table.Select("IsCheck = True");
        }

        /// <summary>
        /// 刷新设置
        /// </summary>
        public override void RefleshDataCompareControlSettings()
        {
            // This relies on RefleshDataSource having bound the view. The match-status column is
            // renamed and hidden, but its values still drive the row colours below.
            gridView.Columns[DataCompareObject.MatchStatusColumnName].Caption = "匹配状态"; 
            //隐藏匹配状态类
            gridView.Columns[DataCompareObject.MatchStatusColumnName].Visible = false;
            RefleshColor();
            gridView.GroupSummary.Clear();
            GridGroupSummaryItem summaryGroup = gridView.GroupSummary.Add();
            DataView view = gridView.DataSource as DataView;
            // The count summary is keyed to the table's first column, so it counts rows whatever
            // that column holds; a table with no columns throws here.
            summaryGroup.FieldName = view.Table.Columns[0].ColumnName;
            summaryGroup.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryGroup.ShowInGroupColumnFooterName = summaryGroup.FieldName;
            try
            {
                // The value is a semicolon-separated list of captions, so "A;B" hides the columns
                // captioned A and B. A missing variable is only logged at debug level, and all
                // columns stay visible.
                string key = Data.Data.Variable["DesHideColumns"];
                string[] arrHide = key.Split(';');
                HideColumns(arrHide);
            }
            catch (System.Exception ex)
            {
                LogRecorder.WriteDebug(new LogMessage("不存在要隐藏的目标数据列"));
            }
            // This runs after HideColumns and changes only editability, order and caption, so the
            // hidden columns stay hidden.
            SetColumnVisible(gridView);
            //设置排序列
            OrderColumn();
        }
        /// <summary>
        /// 根据扩展属性排序
        /// </summary>
        private void OrderColumn()
        {
            try
            {
                // Rows are sorted ascending by the column named in "DesSortOrder". A missing or
                // unknown name is caught and logged as an error, and the grid stays unsorted.
                gridView.Columns[Data.Data.Variable["DesSortOrder"]].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            catch (System.Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("原表排序出现错误。", ex));
            }
        }

        private void SetColumnVisible(GridView gv)
        {
            try
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gv.Columns)
                {
                    // Any column whose Name contains "IsCheck" becomes the editable first column
                    // with a blank caption. Every other column is read-only, so checking is the
                    // only edit the grid allows.
                    if (col.Name.Contains("IsCheck"))
                    {
                        col.OptionsColumn.AllowEdit = true;
                        col.VisibleIndex = 0;
                        col.Caption = "";
                    }
                    else
                    {
                        //非选择列不可以编辑
                        col.OptionsColumn.AllowEdit = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("设置选择列出现错误。", ex));
            }
        }

        /// <summary>
        /// 刷新匹配情况的显示颜色
        /// </summary>
        protected override void RefleshColor()
        {
            // The conditions of an earlier call are replaced, so a reused control shows the
            // current colours.
            gridView.FormatConditions.Clear();
            //自动匹配
            StyleFormatCondition formatcon1 = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, gridView.Columns["MatchStatus"], null, MatchStatus.AutoMatch);
            // Each colour variable holds a packed ARGB integer, so a stored "-1" gives opaque
            // white. A missing or non-numeric value makes Convert throw, and nothing in this
            // method catches it. ApplyToRow colours the whole row, not just the status cell.
            formatcon1.Appearance.BackColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["AutoMatchcBackColor"]));
            formatcon1.Appearance.ForeColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["AutoMatchcForeColor"]));
            formatcon1.ApplyToRow = true;
            gridView.FormatConditions.Add(formatcon1);

            //人工匹配
            StyleFormatCondition formatcon2 = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, gridView.Columns["MatchStatus"], null, MatchStatus.ManuMatch);
            formatcon2.Appearance.BackColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["ManuMatchBackColor"]));
            formatcon2.Appearance.ForeColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["ManuMatchForeColor"]));
            formatcon2.ApplyToRow = true;
            gridView.FormatConditions.Add(formatcon2);

            //多匹配
             StyleFormatCondition formatcon3 = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, gridView.Columns["MatchStatus"], null, MatchStatus.MultiMatch);
             formatcon3.Appearance.BackColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["MultiMatchBackColor"]));
            formatcon3.Appearance.ForeColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["MultiMatchForeColor"]));
             formatcon3.ApplyToRow = true;
             gridView.FormatConditions.Add(formatcon3);

            //未匹配
             StyleFormatCondition formatcon4 = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, gridView.Columns["MatchStatus"], null, MatchStatus.UnMatch);
             formatcon4.Appearance.BackColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["UnMatchBackColor"]));
            formatcon4.Appearance.ForeColor = Color.FromArgb(System.Convert.ToInt32(Data.Data.Variable["UnMatchForeColor"]));
             formatcon4.ApplyToRow = true;
             gridView.FormatConditions.Add(formatcon4);
             //选择行颜色
             gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(30,0,0,240);
             gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(60, 0, 0, 240);
        }


        /// <summary>
        /// 隐藏列
        /// </summary>
        /// <param name="columnCaptions">列的标题行文本</param>
        protected override void HideColumns(string[] columnCaptions)
        {
            // Columns are matched by their displayed caption with an exact, case-sensitive
            // comparison, not by field name. Every column sharing a caption is hidden, and
            // captions that match nothing are ignored.
            foreach (string columnCaption in columnCaptions)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
                {
                    if (col.Caption.Equals(columnCaption))
                    {
                        col.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        /// <param name="barManager">菜单管理器</param>
        /// <param name="popupMenu">菜单</param>
        public override void SetPopupMenu(BarManager barManager, PopupMenu popupMenu)
        {
            // The menu is attached to the inner grid control, so it opens on right-clicks over the
            // grid.
            barManager.SetPopupContextMenu(this.gridControl, popupMenu);
        }

        /// <summary>
        /// 获取所有选择的行
        /// </summary>
        /// <returns>选择行</returns>
        public override DataRow[] GetSelectedRows()
        {
            List<DataRow> rows = new List<DataRow>();
            // MultiSelect is on, so several handles can come back. The result is an empty array
            // when nothing is highlighted.
            int[] rowHandle = gridView.GetSelectedRows();
            foreach (int handle in rowHandle)
            {
                rows.Add(gridView.GetDataRow(handle));
            }
            return rows.ToArray();
        }

        /// <summary>
        /// 当前焦点行
        /// </summary>
        /// <returns>焦点行</returns>
        public override DataRow GetFocusedRow()
        {
            // A negative handle means no row has focus, for example after FocusedRowHandle has set
            // -1.
            if (gridView.FocusedRowHandle < 0)//没有选择
            {
                return null;
            }
            return gridView.GetDataRow(gridView.FocusedRowHandle);
        }

        private void AddCheckColumn(DataView dv)
        {
            //添加选择列
            if (!dv.Table.Columns.Contains("IsCheck"))
            {
                DataColumn dc = new DataColumn();
                string colname = "IsCheck";
                dc.ColumnName = colname;
                dc.Caption = colname;
                dc.DataType = typeof(bool);
                dc.DefaultValue = false;
                dv.Table.Columns.Add(dc);
            }
        }

        /// <summary>
        /// 设置焦点行
        /// </summary>
        /// <param name="row">指定焦点行</param>
        /// <param name="rowHandle">GridView控件的RowHandle属性值</param>
        public override void SetFocusedRow(DataRow row, int rowHandle)
        {
            // The row argument plays no part here. Focus is placed only by converting rowHandle
            // through GetRowHandle and assigning the result.
            gridView.FocusedRowHandle = gridView.GetRowHandle(rowHandle);
        }
        #endregion

        /// <summary>
        ///设置选定行（单据的颜色）
        /// </summary>
        /// <param name="arr">选定行位置</param>
        /// <param name="gridView">视图</param>
        private void SetRowColor(int[] arr, GridView gridView)
        {
            if (arr == null) return;
            StyleFormatCondition format1 = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, gridView.Columns["color"], null, true);
            format1.Appearance.BackColor = Color.FromArgb(49, 106, 197);
            format1.Appearance.ForeColor = Color.White;
            format1.ApplyToRow = true;
            gridView.FormatConditions.Add(format1);
        }

        /// <summary>
        /// 关联(就是由源文件选择行和目标文件中的选择的行匹配)
        /// </summary>
        private void Relation()
        {
            //根据开始选择方式及结束选则方式来匹配数据
            if ((CurrentSrcRow == null) || (GetSelectedRows() == null)) return;
            try
            {
                // Every highlighted destination row is matched to the same source row as a manual
                // match, so three highlighted rows make three MatchData calls. An exception stops
                // the loop, leaves the earlier matches in place and shows its message to the user.
                DataRow srcRow = CurrentSrcRow;
                foreach (DataRow desRow in GetSelectedRows())
                {
                    Data.MatchData(srcRow, desRow, MatchStatus.ManuMatch);
                }
            }
            catch (System.Exception ex)
            {
                SysMessageBox.ShowInformation(ex.Message);
            }
        }

        #region 事件

        /// <summary>
        /// 绘制序列号
        /// </summary>
        /// <param name="sender">触发该事件的控件</param>
        /// <param name="e">事件数据类</param>
        private void gridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (!e.Info.IsRowIndicator) return;
            e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// 弹出菜单的信息
        /// </summary>
        /// <param name="sender">触发该事件的控件</param>
        /// <param name="e">鼠标事件数据类</param>
        private void CtrlGridDataDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }

        /// <summary>
        /// 选择改变事件
        /// </summary>
        /// <param name="sender">触发该事件的控件</param>
        /// <param name="e">选择改变事件数据类</param>
        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// 双击匹配数据
        /// </summary>
        /// <param name="sender">触发该事件的控件</param>
        /// <param name="e">事件数据类</param>
        private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Right-button double-clicks and examine mode never start a match.
            if (e.Button == MouseButtons.Right) return;
            if (IsExamine) return;
            // Matching starts only when the hit lands on a row cell or row indicator, so
            // double-clicks on headers or empty space do nothing.
            GridHitInfo hInfo = gridView.CalcHitInfo(new Point(e.X, e.Y));
            if (hInfo.HitTest == GridHitTest.RowCell || hInfo.HitTest == GridHitTest.RowIndicator)
                Relation();
        }

        #endregion 事件


    }
}
