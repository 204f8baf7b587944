/*
 * Opens a submitted comparison file, shows its source rows in the left grid and its target rows in
 * a replaceable display control on the right, and records an examine verdict on it.
 * btnOpen_ItemClick fetches the stored body bytes through the service, reads them as XML into a
 * fresh DataCompareObject and calls LoadData, which binds both sides, colours rows by match status
 * from colour values kept in Data.Variable, restores a saved layout and hides listed columns. The
 * display combo and the audit-mode checkbox both work by rewriting RowFilter on the two tables'
 * default views. In audit mode, moving the focused source row narrows the target view to the rows
 * related to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Audit.Utils.Common;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Plover.Forms.UIBase;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Protocol;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ZENROVIA.Audit.DataCompare.RelationExamineFrom
{
    public partial class FrmRelationExamine : FrmHeaderContainer
    {

        /// <summary>
        /// Replaced by btnOpen_ItemClick each time a file is opened; every handler reads whichever
        /// instance is current.
        /// </summary>
        DataCompareObject dataCompareObj = new DataCompareObject();
        /// <summary>
        /// Null until a file is picked in the open dialog; passed unchanged to the examine dialog.
        /// </summary>
        private string _fileID = null;
        /// <summary>
        /// Hosted in tpDes; kept across loads when its type still fits, otherwise disposed by
        /// LoadData and replaced.
        /// </summary>
        private CtrlBaseDataDisplay m_DesDisplayControl;
        public FrmRelationExamine()
        {
            InitializeComponent();
        }
        #region 事件
        int m_paintFlag = 0;//控制第一次加载时调整界面
        /// <summary>
        /// Written by CreateDesDisplayControl and read by LoadData right after that call, so the
        /// two must stay in that order.
        /// </summary>
        bool m_NeedChangeDesControl = true; //是否重新构造对比控件
        protected override void InitStyle()
        {
            base.InitStyle();
            // The square style uses the default look for the splitter; any other style registers
            // the skin assembly first so the named skin can be found.
            if (this.FormStyle == EnumFormStyles.Square)
            {
                splitterControl1.LookAndFeel.UseDefaultLookAndFeel = true;
            }
            else
            {
                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.SpliterSkin).Assembly);
                splitterControl1.LookAndFeel.UseDefaultLookAndFeel = false;
                splitterControl1.LookAndFeel.SkinName = "SpliterSkin_Blue";
            }
        }
        /// <summary>
        /// 创建目标数据表格控件
        /// </summary>
        /// <returns>目标数据表格控件</returns>
        CtrlBaseDataDisplay CreateDesDisplayControl()
        {
            // The stored type name is compared with the full type name of the current control; on
            // a match the same instance gets the new data object and is reused, so it stays in the
            // tab.
            if (m_DesDisplayControl != null && dataCompareObj.Data.Variable
            ["DesDisplayControlType"] == m_DesDisplayControl.GetType().ToString())
            {
                m_NeedChangeDesControl = false;
                m_DesDisplayControl.Data = dataCompareObj;
                return m_DesDisplayControl;
            }
            else
            {
                m_NeedChangeDesControl = true;
                // A different or absent control makes the factory build a new one for this data
                // object, and the flag tells LoadData to swap it into the tab.
                return ControlFactory.CreateDesDisplayControl(dataCompareObj);
            }
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            dataCompareObj.RefreshData();
            grdSrc.DataSource = null;
            //重绘前需要释放一下数据源；
            grvSrc.Columns.Clear();
            // With the columns cleared, the grid builds its columns from the new table's schema
            // instead of keeping those of the previous file.
            grdSrc.DataSource = dataCompareObj.Data.SrcDataTable.DefaultView;
            // The old control is captured before the field is overwritten so it can be disposed
            // once the new one is in place.
            CtrlBaseDataDisplay oldDesControl = m_DesDisplayControl;
            m_DesDisplayControl = CreateDesDisplayControl();

            m_DesDisplayControl.RefleshDataSource(string.Empty);
            //目标重绘列settings的时候需要绑定匹配状态；
            //目标重绘列settings的时候需要保证目标列表格的dataSource已经赚好；
            m_DesDisplayControl.RefleshDataCompareControlSettings();
            // The control is swapped into the tab only when a new instance was created, and the
            // one it replaces is disposed. A reused control is already hosted there.
            if (m_NeedChangeDesControl)
            {
                tpDes.Controls.Clear();
                if (oldDesControl != null) oldDesControl.Dispose();
                tpDes.Controls.Add(m_DesDisplayControl);
                m_DesDisplayControl.Dock = DockStyle.Fill;
            }

            // The current combo choice is applied to both views, so a newly opened file keeps the
            // user's selection; the default entry gives an empty filter.
            dataCompareObj.Data.SrcDataTable.DefaultView.RowFilter = GetMatchStatusFilter();
            dataCompareObj.Data.DesDataTable.DefaultView.RowFilter = GetMatchStatusFilter();

            // Runs after binding so Columns["MatchStatus"] resolves in the new column set.
            SetColor(grvSrc);
            grvSrc.BestFitColumns();
            tpSrc.Text = dataCompareObj.SrcName;
            tpDes.Text = dataCompareObj.DesName;
            // Applied after BestFitColumns, so the saved widths override the best-fit ones.
            if (dataCompareObj.Data.Variable["Compare.SrcTableLayout"] != null)
                RestoreLayout(grvSrc, dataCompareObj.Data.Variable["Compare.SrcTableLayout"]);
            // The designer starts this combo disabled; it becomes usable only once data is loaded.
            rComDisplayFilter.Enabled = true;

            //隐藏指定列
            try
            {
                // Entries are captions separated by ';', e.g. "A;B" hides the columns captioned A
                // and B; any exception while reading or splitting the list only writes a debug
                // log.
                string hideColumns = dataCompareObj.Data.Variable["SrcHideColumns"];
                string[] listHideColumns = hideColumns.Split(';');
                HideColumns(listHideColumns);
            }
            catch (Exception)
            {
                Plover.Log.LogRecorder.WriteDebug(new Plover.Log.LogMessage("不存在要隐藏的目标数据列"));
            }
        }

        /// <summary>
        /// 隐藏制定源数据列
        /// </summary>
        /// <param name="columnCaptions"></param>
        protected void HideColumns(string[] columnCaptions)
        {
            // Captions are compared exactly and case-sensitively; every column with a matching
            // caption is hidden, and unknown captions change nothing.
            foreach (string caption in columnCaptions)
            {
                foreach (GridColumn col in grvSrc.Columns)
                {
                    if (col.Caption.Equals(caption))
                    {
                        col.Visible = false;
                        
                    }
                }
            }

        }

        /// <summary>
        /// 回复表格布局
        /// </summary>
        /// <param name="gridView">要设置的表格控件</param>
        /// <param name="value">存储布局的内容</param>
        private void RestoreLayout(GridView gridView, string value)
        {
            // The layout text is UTF-8 encoded into a memory stream; a failed restore is logged
            // and shown but does not stop the load, and the stream is disposed in either case.
            Stream stream = StringToStream(value);
            try
            {
                gridView.RestoreLayoutFromStream(stream);
            }
            catch (Exception ex)
            {
                Plover.Log.LogRecorder.WriteError(new Plover.Log.LogMessage(
                    "预算项目与会计辅助项目核算关联审核功能，恢复布局时错误", ex));
                SysMessageBox.ShowError("恢复布局时发生错误");
            }
            finally
            {
                stream.Dispose();
            }
        }

        private static Stream StringToStream(string value)
        {
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(value));
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// 根据指定的匹配信息，按照匹配状态设置颜色
        /// </summary>
        /// <param name="gridView"> 父表控件的引用</param>
        private void SetColor(GridView gridView)
        {
            // The conditions of the previous file are replaced, so each load colours afresh.
            gridView.FormatConditions.Clear();
            //自动匹配的背景颜色
            StyleFormatCondition condAutoMatch = new StyleFormatCondition(
                FormatConditionEnum.Equal,
                gridView.Columns["MatchStatus"],
                null,
                MatchStatus.AutoMatch);
            // Colours are stored as integer ARGB text, e.g. "-16776961" is 0xFF0000FF, opaque
            // blue; a null value converts to 0, a fully transparent colour. ApplyToRow colours the
            // whole row, not just the status cell.
            condAutoMatch.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["AutoMatchcBackColor"]));
            condAutoMatch.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["AutoMatchcForeColor"]));
            condAutoMatch.ApplyToRow = true;
            gridView.FormatConditions.Add(condAutoMatch);

            //手动匹配的背景颜色
            StyleFormatCondition condManuMatch = new StyleFormatCondition(
                FormatConditionEnum.Equal,
                gridView.Columns["MatchStatus"],
                null,
                MatchStatus.ManuMatch);
            condManuMatch.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["ManuMatchBackColor"]));
            condManuMatch.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["ManuMatchForeColor"]));
            condManuMatch.ApplyToRow = true;
            gridView.FormatConditions.Add(condManuMatch);

            //多匹配的背景颜色
            StyleFormatCondition condMultMatch = new StyleFormatCondition(
                FormatConditionEnum.Equal,
                gridView.Columns["MatchStatus"],
                null,
                MatchStatus.MultiMatch);
            condMultMatch.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["MultiMatchBackColor"]));
            condMultMatch.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["MultiMatchForeColor"]));
            condMultMatch.ApplyToRow = true;
            gridView.FormatConditions.Add(condMultMatch);

            //未匹配的背景颜色
            StyleFormatCondition condUnMatch = new StyleFormatCondition(
                FormatConditionEnum.Equal,
                gridView.Columns["MatchStatus"],
                null,
                MatchStatus.UnMatch);
            condUnMatch.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["UnMatchBackColor"]));
            condUnMatch.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(dataCompareObj.Data.Variable["UnMatchForeColor"]));
            condUnMatch.ApplyToRow = true;
            gridView.FormatConditions.Add(condUnMatch);
        }

        /// <summary>
        /// 根据查看条件设置数据的过滤条件
        /// </summary>
        private string GetMatchStatusFilter()
        {
            // The combo text is matched against the same six strings as the designer's items; e.g.
            // "只显示未匹配的数据" yields "<status column> = <UnMatch as int>", and any other text gives an
            // empty filter.
            switch (rComDisplayFilter.EditValue.ToString())
            {
                case "显示全部数据":
                    return string.Empty;
                case "只显示匹配后的数据":
                    // Every matched kind: auto, manual and multi.
                    return string.Format("{0} <> {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.UnMatch);
                case "只显示未匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.UnMatch);
                case "只显示自动匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.AutoMatch);
                case "只显示手动匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.ManuMatch);
                case "只显示多匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.MultiMatch);
                default:
                    return string.Empty;
            }
        }




        #endregion

        private void grvSrc_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Outside audit mode the target view keeps the match-status filter.
            if (!(bool)chkAudit.EditValue)
                return;
            DataRow row = grvSrc.GetDataRow(e.FocusedRowHandle);
            string filter = dataCompareObj.GetRelationDataFilter(row);
            // This replaces the target view's match-status filter with the relation filter for the
            // focused source row.
            dataCompareObj.Data.DesDataTable.DefaultView.RowFilter = filter;
        }

        private void grvSrc_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Also attached to grvDes; row handles start at 0, so the first row shows "1".
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void FrmRelationExamine_Paint(object sender, PaintEventArgs e)
        {
            // Paint fires often; only the first three passes size the source tab to half the form,
            // e.g. width 1000 gives (1000-2)/2 = 499, so later splitter drags are kept.
            if (m_paintFlag < 3)
            {
                tbSrc.Width = (this.Width - 2) / 2;
                m_paintFlag++;
            }
        }

        private void btnExamine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The verdict is read from FrmSuggestion.IsChecked only when the dialog returns OK;
            // any other result shows nothing.
            if (FrmSuggestion.ShowDialog(_fileID, dataCompareObj) == DialogResult.OK)
            {
                if (FrmSuggestion.IsChecked)
                {
                    SysMessageBox.ShowInformation("审核通过。");
                }
                else
                {
                    SysMessageBox.ShowInformation("审核未通过。");
                }
            }
        }

        private void btnOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = FrmSubmitList.CreateInstance();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _fileID = frm.FileID;
                // The body is the SubmitBody byte column of the first row of the first returned
                // table.
                DataTable dt =
                    ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).GetSubmitBodyOfBRE(_fileID).Tables[0];
                // With no rows nothing is reloaded, although _fileID already holds the newly
                // picked ID.
                if (dt.Rows.Count > 0)
                {
                    MemoryStream ms = new MemoryStream();
                    byte[] data = dt.Rows[0]["SubmitBody"] as byte[];
                    ms.Write(data, 0, data.Length);
                    // Write leaves the position at the end; without the rewind ReadXml would start
                    // reading at the end of the data.
                    ms.Position = 0;
                    dataCompareObj = null;
                    // A new object is created, so rows from the previous file are not mixed into
                    // the new read.
                    dataCompareObj = new DataCompareObject();
                    dataCompareObj.Data.ReadXml(ms);
                    ms.Close();
                    ms = null;

                    LoadData();
                }
            }
        }

        /// <summary>
        /// Also called with null arguments when audit mode is turned off, to put the match-status
        /// filter back on both views; an invalid filter is logged and reported instead of thrown.
        /// </summary>
        private void rComDisplayFilter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                dataCompareObj.Data.SrcDataTable.DefaultView.RowFilter = GetMatchStatusFilter();
                dataCompareObj.Data.DesDataTable.DefaultView.RowFilter = GetMatchStatusFilter();
            }
            catch (Exception ex)
            {
                Plover.Log.LogRecorder.WriteError(new Plover.Log.LogMessage("预算项目与会计辅助项目核算关联审核功能，过滤发生错误", ex));
                SysMessageBox.ShowError("数据无效，过滤发生错误。");
            }
        }

        private void rchkAudit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Changing fires before chkAudit.EditValue is updated, so the new state is taken from
            // e.NewValue.
            if (!(bool)e.NewValue)
            {
                rComDisplayFilter_EditValueChanged(null, null);
            }
            else
            {
                // Entering audit mode applies the relation filter for the row already focused,
                // without waiting for the focus to move.
                DataRow row = grvSrc.GetDataRow(grvSrc.FocusedRowHandle);
                string filter = dataCompareObj.GetRelationDataFilter(row);
                dataCompareObj.Data.DesDataTable.DefaultView.RowFilter = filter;
            }
        }
    }
}
