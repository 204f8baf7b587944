/*
 * Shows the source rows of a budget-to-accounting data comparison in a grid on the left and its
 * target rows in a swappable display control on the right. The user matches rows by hand or
 * automatically, filters the target side and jumps between matched partners. The current
 * DataCompareObject holds both tables, the match results and a Variable string dictionary of
 * settings. Every load path (create, open, refresh, properties, open-examine) ends in RefreshData,
 * which rebinds both sides and then calls InitParameters to restore saved layouts and toolbar
 * state. Focus changes on the source grid drive RowChangedFilter, and a non-empty _fileID switches
 * the form into read-only examine mode.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Audit.DataCompare.UIUserControl;
using ZENROVIA.Plover.Forms.Progress;
using DevExpress.XtraGrid.Views.Grid;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Plover.Forms.UIBase;
using ZENROVIA.Audit.DataCompare.RelationExamineFrom;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.Protocol;
using ZENROVIA.Plover.AccessControl;
using ZENROVIA.Audit.DataCompare.DataAccess;

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    public class FrmDataCompareDisplay : FrmHeaderContainer
    {
        #region 用户设置属性值

        /// <summary>
        /// Keys into dataCompare.Data.Variable under which SaveParameters stores grid layouts and
        /// toolbar state and InitParameters reads them back. The values travel with the comparison
        /// object, so renaming a key makes settings saved under the old name unreachable.
        /// </summary>
        public static readonly string SrcTableLayoutValue = "Compare.SrcTableLayout";
        public static readonly string DesTableLayoutValue = "Compare.DesTableLayout";
        public static readonly string AutoFilterValue = "Compare.AutoFilter";
        public static readonly string FilterColumnValue = "Compare.FilterColumn";
        public static readonly string FilterTypeValue = "Compare.FilterType";
        public static readonly string AuditValue = "Compare.Audit";
        
        #endregion 用户设置属性值

        CtrlDataCompareBase firstControl = null;

        public CtrlDataCompareBase FirstControl
        {
            get { return firstControl; }
            set { firstControl = value; }
        }

         /// <summary>
         /// The handler is created in the Load event. Save, open, the create dialog, the properties
         /// dialog and the submit form all receive it. btnSave and btnOpen do nothing while it is
         /// null.
         /// </summary>
         IOperations operationHanlder = null;
         public IOperations OperationsHandler
         {
             get { return operationHanlder; }
             set { operationHanlder = value; }
         }

        /// <summary>
        /// Counts Paint events. Only the first three (values 0, 1 and 2) re-split the window in
        /// half; later paints return early, so a splitter position the user drags is not reset on
        /// every repaint.
        /// </summary>
        private int PaintFlag = 0;

        /// <summary>
        /// Holds the RowFilter that dataCompare.FilterDataView left on the target view during the
        /// last SetFilter. GetDesDisplayFilterString ANDs it with the match-status filter while
        /// auto filter is on. It is kept when auto filter is switched off, so switching it back on
        /// reuses the last keyword expression.
        /// </summary>
        string desFilterExpress = string.Empty;

        /// <summary>
        /// 当前的数据对比对象
        /// </summary>
        private DataCompareObject dataCompare;

        /// <summary>
        /// 新建数据对比的窗体
        /// </summary>
        private FrmCreateAccountCompare createCompare;

        /// <summary>
        /// 当前打开的审核文件编号
        /// </summary>
        private string _fileID = null;

        /// <summary>
        /// 源表当前选中行
        /// </summary>
        private DataRow CurrentSrcRow
        {
            // A negative handle means no row is focused or a group row is focused, so null is
            // returned instead of a DataRow.
            get
            {
                if (grvSrc.FocusedRowHandle < 0)
                {
                    return null;
                }
                return grvSrc.GetDataRow(grvSrc.FocusedRowHandle);
            }
        }

        /// <summary>
        /// 目标表当前选中行
        /// </summary>
        private DataRow CurrentDesRow
        {
            // Delegates to the hosted target display control, which RefreshData creates; until the
            // first load has run, m_DesDisplayControl is null.
            get
            {
                return m_DesDisplayControl.GetFocusedRow();
            }
        }

        #region 方法

        public FrmDataCompareDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重写初始皮肤
        /// </summary>
        protected override void InitStyle()
        {
            // The base styling is applied first; the splitter then either follows the OfficeBlue
            // default look or gets its own skin.
            base.InitStyle();

            if (this.FormStyle == EnumFormStyles.OfficeBlue)
            {
                //使用中间分隔条的默认外观
                this.splitterControl1.LookAndFeel.UseDefaultLookAndFeel = true;
            }
            else
            {
                // The skin assembly is registered before SkinName is assigned so that the skin
                // name can be resolved when it is applied.
                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.SpliterSkin).Assembly);

                //禁用中间分隔条的默认外观
                this.splitterControl1.LookAndFeel.UseDefaultLookAndFeel = false;
                this.splitterControl1.LookAndFeel.SkinName = "SpliterSkin_Blue";

            }

        }

        #region 序列化用

        /// <summary>
        /// Encodes with UTF-8, which StreamReader in StreamToString decodes by default, so a layout
        /// round-trips unchanged through the Variable dictionary.
        /// </summary>
        private static Stream StringToStream(string value)
        {
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(value));
            //这个必须重置位置为0，否则下次加载时读取不了
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Rewinds first because SaveLayoutToStream leaves the position at the end and ReadToEnd
        /// would otherwise return an empty string. Closing the reader also closes the stream passed
        /// in. Any read failure is logged and yields an empty string.
        /// </summary>
        private static string StreamToString(Stream value)
        {
            StreamReader reader = new StreamReader(value);
            string result = string.Empty;
            try
            {
                // Without this reset the read would start where the layout writer stopped.
                value.Position = 0;
                result = reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("预算项目与会计辅助项目核算关联功能，流转换成字符串报错", ex));
            }
            finally
            {
                reader.Close();
                reader.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 恢复GridControl的布局
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="value"></param>
        private static void RestoreLayout(GridView gridView, string value)
        {
            // A stored layout that cannot be parsed is logged and ignored, so the grid keeps the
            // layout it already has and the load continues.
            Stream stream = StringToStream(value);
            try
            {
                gridView.RestoreLayoutFromStream(stream);
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("预算项目与会计辅助项目核算关联功能，过恢复布局错误", ex));
            }
            finally
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// 取得GridControl的布局
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        private static string GetLayout(GridView gridView)
        {
            // Returns an empty string when saving fails; InitParameters treats an empty stored
            // value as "nothing saved" and leaves the grid as is.
            MemoryStream stream = new MemoryStream();
            string result = string.Empty;
            try
            {
                gridView.SaveLayoutToStream(stream);
                result = StreamToString(stream);
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("预算项目与会计辅助项目核算关联功能，取得GridView的布局报错", ex));
            }
            finally
            {
                stream.Close();
                stream.Dispose();
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Must run after RefreshData. RestoreLayout needs the rebuilt columns, and
        /// InitFilterFileds inside RefreshData resets cboFields to its first item, which the saved
        /// field then overrides. For each key an empty or absent value is written back as an empty
        /// string and the control is left alone; otherwise the value is applied.
        /// </summary>
        private void InitParameters()
        {
            //初始化网格布局
            string value = dataCompare.Data.Variable[SrcTableLayoutValue];
            // string.IsNullOrEmpty covers both a key that has never been saved and an empty saved
            // layout.
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[SrcTableLayoutValue] = string.Empty;
            }
            else
            {
                RestoreLayout(grvSrc, value);
            }

            value = dataCompare.Data.Variable[DesTableLayoutValue];
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[DesTableLayoutValue] = string.Empty;
            }
            else
            {
                RestoreLayout(grvDes, value);
            }

            value = dataCompare.Data.Variable[AutoFilterValue];
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[AutoFilterValue] = string.Empty;
            }
            else
            {
                // SaveParameters stores the checkbox value with bool.ToString ("True"/"False"),
                // which bool.Parse accepts case-insensitively; any other text throws
                // FormatException out of this method.
                chkAutoFilter.EditValue = bool.Parse(value);
            }

            value = dataCompare.Data.Variable[AuditValue];
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[AuditValue] = string.Empty;
            }
            else
            {
                chkAudit.EditValue = bool.Parse(value);
            }

            // Restores the filter field after InitFilterFileds has chosen the first AutoMatch
            // column, so a reopened comparison keeps the user's field.
            value = dataCompare.Data.Variable[FilterColumnValue];
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[FilterColumnValue] = string.Empty;
            }
            else
            {
                cboFields.EditValue = value;
            }

            value = dataCompare.Data.Variable[FilterTypeValue];
            if (string.IsNullOrEmpty(value))
            {
                dataCompare.Data.Variable[FilterTypeValue] = string.Empty;
            }
            else
            {
                cboFilter.EditValue = value;
            }

        }

        /// <summary>
        /// 设置当前参数
        /// </summary>
        private void SaveParameters()
        {
            // Copies the grid layouts and the four toolbar editors into the Variable dictionary so
            // they are saved with the object and survive a refresh. The ToString calls rely on
            // every editor holding a value: the Load event sets both checkboxes to false, the
            // designer gives cboFields an empty string and cboFilter the show-all text.
            dataCompare.Data.Variable[SrcTableLayoutValue] = GetLayout(grvSrc);

            dataCompare.Data.Variable[DesTableLayoutValue] = GetLayout(grvDes);

            dataCompare.Data.Variable[AutoFilterValue] = this.chkAutoFilter.EditValue.ToString();

            dataCompare.Data.Variable[AuditValue] = this.chkAudit.EditValue.ToString();

            dataCompare.Data.Variable[FilterColumnValue] = this.cboFields.EditValue.ToString();

            dataCompare.Data.Variable[FilterTypeValue] = this.cboFilter.EditValue.ToString();
        }

        /// <summary>
        /// Target-side display control hosted on tpDes. It is built by ControlFactory and replaced
        /// only when the stored control type changes.
        /// </summary>
        CtrlBaseDataDisplay m_DesDisplayControl;
        /// <summary>
        /// True after CreateCompare and reset when a file is opened. btnProperties_ItemClick
        /// applies edited properties only while it is true.
        /// </summary>
        bool m_IsNewAccountCompare = false;
        /// <summary>
        /// Set by CreateDesDisplayControl; tells RefreshData whether tpDes must swap in a newly
        /// created control.
        /// </summary>
        bool m_NeedChangeDesControl = true;
        /// <summary>
        /// 创建显示目标数据的控件类型
        /// </summary>
        /// <returns></returns>
        private CtrlBaseDataDisplay CreateDesDisplayControl()
        {

            // The existing control is reused when its full type name equals
            // Variable["DesDisplayControlType"], and it is only given the current comparison
            // object. For example, reloading a comparison whose stored type equals the current
            // control's type keeps the same control and its tab.
            if (m_DesDisplayControl != null && dataCompare.Data.Variable["DesDisplayControlType"] == m_DesDisplayControl.GetType().ToString())
            {
                m_NeedChangeDesControl = false;
                m_DesDisplayControl.Data = dataCompare;
                return m_DesDisplayControl;
            }

            // Any other stored type, or no control yet, makes the factory build a new one that
            // RefreshData will host.
            m_NeedChangeDesControl = true;

            return DataDisplay.ControlFactory.CreateDesDisplayControl(dataCompare);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            // The progress window is shown first. If dataCompare.RefreshData throws, the error
            // text is shown and the method returns before any grid is touched, so both sides keep
            // their previous binding. The finally block also hides the progress window, so on
            // failure it is hidden twice.
            StaticProgress.Show("正在加载数据......");

            if (dataCompare == null)
            {
                return;
            }

            try
            {
                // Reloads the source and target tables inside the comparison object; everything
                // below binds to what this produces.
                dataCompare.RefreshData();
            }
            catch (Exception ex)
            {
                StaticProgress.Hide();
                string msg = string.Format("加载数据出错，详细信息为：\n{0}", ex.Message);
                SysMessageBox.ShowInformation(msg);
                return;
            }
            finally
            {
                StaticProgress.Hide();
            }

            // Unbinding and clearing the columns makes the grid regenerate its columns from the
            // reloaded table's schema instead of keeping columns from the previous comparison.
            grdSrc.DataSource = null;
            grvSrc.Columns.Clear();

            // oldDesControl keeps the currently hosted control so it can be disposed if the
            // factory builds a replacement.
            DataView view = dataCompare.Data.SrcDataTable.DefaultView;
            CtrlBaseDataDisplay oldDesControl = m_DesDisplayControl;
            m_DesDisplayControl = CreateDesDisplayControl();

            // The target control receives the combined status and keyword filter, then the
            // comparison settings, then the shared popup menu, before it is placed on the tab.
            m_DesDisplayControl.RefleshDataSource(GetDesDisplayFilterString());
            m_DesDisplayControl.RefleshDataCompareControlSettings();
            m_DesDisplayControl.SetPopupMenu(barMain, popupMenuDes);

            if (m_NeedChangeDesControl)
            {
                // The tab is only rebuilt when a new control type was created, and the control it
                // replaces is disposed. A reused control is already hosted there.
                this.tpDes.Controls.Clear();
                if (oldDesControl != null) oldDesControl.Dispose();
                this.tpDes.Controls.Add(m_DesDisplayControl);
            }


            // The source grid is bound only after the target side is ready, and before
            // SetDataCompareGridView, which reads gridView.DataSource as a DataView.
            grdSrc.DataSource = view;
            

            #region 显示控制

            // The match-status filter from cboFilter is applied to the source view before the grid
            // is styled, sorted and filtered.
            dataCompare.Data.SrcDataTable.DefaultView.RowFilter = GetMatchStatusFilter();

            SetDataCompareGridView(grvSrc);

            HideSrcColumns();

            OrderSrcData();

            FilterSrc();

            // Repopulates the filter-field combo from the AutoMatch table. Callers that restore
            // settings call InitParameters afterwards to override the chosen field.
            InitFilterFileds();

            SetSrcTitle();
            SetDesTitle();

            EnabledControls();

            #endregion
        }

        #region 初始化显示设置

        /// <summary>
        /// 默认加载数据源
        /// </summary>
        private void FilterSrc()
        {
            // Reads default filters from Variable["SrcFilters"]: rules separated by ';', each rule
            // "column,operator,value". For "Code,=,101" the filter text is Code='101', added under
            // column Code. A missing key, a rule with fewer than three parts or an unknown column
            // throws; it is logged and the remaining rules are skipped.
            try
            {
                string filters = dataCompare.Data.Variable["SrcFilters"];
                string[] rules = filters.Split(';');
                if (rules.Length > 0)
                {
                    for (int i = 0; i < rules.Length; i++)
                    {
                        string[] srcs = rules[i].Split(',');
                        for (int j = 0; j < srcs.Length; j++)
                        {
                            // The value is wrapped in single quotes, so the expression compares it
                            // as a string literal.
                            grvSrc.ActiveFilter.Add(grvSrc.Columns[srcs[0]], new ColumnFilterInfo(srcs[0] + srcs[1] + "'" + srcs[2] + "'", ""));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("原表默认过滤出现错误。", ex));
            }
        }

        /// <summary>
        /// 默认排好序
        /// </summary>
        private void OrderSrcData()
        {
            try
            {
                // The column name comes from Variable["SrcSortOrder"]. A missing or unknown name
                // makes the column lookup return null, the assignment throws, and the error is
                // logged with the grid left unsorted.
                grvSrc.Columns[dataCompare.Data.Variable["SrcSortOrder"]].SortOrder = ColumnSortOrder.Ascending;
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("原表排序出现错误。", ex));
            }
        }

        /// <summary>
        /// 设置原表名称
        /// </summary>
        private void SetSrcTitle()
        {
            // The tab caption is built as year value, dash, department name, all taken from the
            // Variable dictionary.
            tpSrc.Text = dataCompare.Data.Variable["AccountBudget.AccountYearValue"] + "-" +
                       dataCompare.Data.Variable["AccountBudget.BudgetDepartName"];
        }

        /// <summary>
        /// 设置目标表标题
        /// </summary>
        private void SetDesTitle()
        {
            // Builds the target tab caption as budget year, accounting department and book name.
            // The book name is taken from the Variable dictionary when present; otherwise it is
            // looked up through the budget common service by source year, account department value
            // and book number. If no row comes back, the caption ends with an empty book name.
            string bookName = string.Empty;
            string srcYear = dataCompare.Data.Variable[CtrlAccountProject.AccountYearValue];
            string deptNumber = dataCompare.Data.Variable["AccountBudget.AccountValue"];
            string bookNumber = dataCompare.Data.Variable[CtrlAccountProject.AccountValue];
            //账簿名称为空时根据账簿编码取得账簿名称
            if (!string.IsNullOrEmpty(dataCompare.Data.Variable[CtrlAccountProject.AccountName]))
            {
                bookName = dataCompare.Data.Variable[CtrlAccountProject.AccountName];
            }
            else
            {
                // The service returned for IBudgetCommonService is cast to IDataCompareService; an
                // implementation without that interface throws InvalidCastException here.
                DataTable bookNameTable = ((IDataCompareService)ZENROVIA.Plover.Protocol.ServiceFactory.Instance.GetService<IBudgetCommonService>()).GetBookMessageByNumber(srcYear, deptNumber, bookNumber);
                if (bookNameTable != null && bookNameTable.Rows.Count > 0)
                {
                    // Only the first returned row is used, and a DBNull book name becomes an empty
                    // string.
                    bookName = bookNameTable.Rows[0]["会计电子账簿名称"] == DBNull.Value ? string.Empty : bookNameTable.Rows[0]["会计电子账簿名称"].ToString();
                }
            }
            tpDes.Text = dataCompare.Data.Variable["AccountBudget.BudgetYearValue"] + "-" +
                      dataCompare.Data.Variable["AccountBudget.AccountDepartName"] + "-" +
                      bookName;
        }

        /// <summary>
        /// 隐藏原表所需隐藏的列
        /// </summary>
        private void HideSrcColumns()
        {
            try
            {
                // Variable["SrcHideColumns"] is a ';'-separated list of column captions, not field
                // names. A missing key throws on Split and is only logged at debug level, so the
                // grid shows every column.
                string hideColumns = dataCompare.Data.Variable["SrcHideColumns"];
                string[] columnCaptions = hideColumns.Split(';');
                HideColumns(columnCaptions, grvSrc);
            }
            catch (Exception)
            {
                LogRecorder.WriteDebug(new LogMessage("不存在要隐藏的源数据列"));
            }
        }

        /// <summary>
        /// Each listed caption hides every column whose caption matches it exactly and
        /// case-sensitively. Captions with no matching column are ignored.
        /// </summary>
        private void HideColumns(string[] columnCaptions, GridView gridView)
        {
            foreach (string caption in columnCaptions)
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    if (column.Caption.Equals(caption))
                    {
                        column.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 设置对比后的原表颜色
        /// 自动匹配为绿色
        /// 手工匹配为青色
        /// 多匹配为蓝色
        /// 未匹配为红色
        /// </summary>
        private void SetDataCompareGridView(GridView gridView)
        {
            // The bound table must contain the match-status column, or this lookup returns null
            // and throws. The column is hidden because the row colours set below already show the
            // status.
            gridView.Columns[DataCompareObject.MatchStatusColumnName].Caption = "匹配状态";
            gridView.Columns[DataCompareObject.MatchStatusColumnName].Visible = false;

            SetGridViewColor(gridView);
            // Best-fit measures at most the first 100 rows, which bounds its cost on large tables
            // at the price of possibly clipping longer values further down.
            gridView.BestFitMaxRowCount = 100;
            gridView.BestFitColumns();
            gridView.GroupSummary.Clear();
            // Any earlier group summary is replaced by a single count of the first column's
            // values, shown in each group footer.
            GridGroupSummaryItem summaryItem = gridView.GroupSummary.Add();
            DataView view = gridView.DataSource as DataView;
            // Requires the grid to be bound to a DataView; RefreshData binds the source view
            // before calling this method.
            summaryItem.FieldName = view.Table.Columns[0].ColumnName;
            summaryItem.SummaryType = SummaryItemType.Count;
            summaryItem.ShowInGroupColumnFooterName = summaryItem.FieldName;
        }

        /// <summary>
        /// 设置表格的颜色
        /// </summary>
        /// <param name="gridView"></param>
        private void SetGridViewColor(GridView gridView)
        {
            // The conditions of an earlier call are replaced, so only the current colours apply.
            gridView.FormatConditions.Clear();
            // Builds four row-wide conditions, one per MatchStatus value, each with back and fore
            // colours read from the Variable dictionary as ARGB integers. For example, the stored
            // text "-16711936" converts to 0xFF00FF00, opaque green. InitDefaultColor fills these
            // keys for created and opened comparisons.
            StyleFormatCondition con = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal,
                                      gridView.Columns["MatchStatus"], null, MatchStatus.AutoMatch);
            // Convert.ToInt32 returns 0 for a null string, which is fully transparent black;
            // non-numeric text throws FormatException.
            con.Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["AutoMatchcBackColor"]));
            con.Appearance.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["AutoMatchcForeColor"]));
            con.ApplyToRow = true;
            gridView.FormatConditions.Add(con);

            con = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal,
                                      gridView.Columns["MatchStatus"], null, MatchStatus.ManuMatch);

            con.Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["ManuMatchBackColor"]));
            con.Appearance.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["ManuMatchForeColor"]));
            con.ApplyToRow = true;
            gridView.FormatConditions.Add(con);

            con = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal,
                                      gridView.Columns["MatchStatus"], null, MatchStatus.MultiMatch);

            con.Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["MultiMatchBackColor"]));
            con.Appearance.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["MultiMatchForeColor"]));
            con.ApplyToRow = true;
            gridView.FormatConditions.Add(con);

            con = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal,
                                      gridView.Columns["MatchStatus"], null, MatchStatus.UnMatch);

            con.Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["UnMatchBackColor"]));
            con.Appearance.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataCompare.Data.Variable["UnMatchForeColor"]));
            con.ApplyToRow = true;
            gridView.FormatConditions.Add(con);
            // Selected rows get a faint translucent blue (alpha 30 of 255) and the focused row a
            // stronger one (alpha 60), so the focused row stands out among several selected ones
            // while the status colour still shows through.
            gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(30,0,0,240);

            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(60, 0, 0, 240);
        }
        #endregion
        /// <summary>
        /// 启用相关控件
        /// </summary>
        private void EnabledControls()
        {
            // The first four buttons depend only on whether a comparison is loaded.
            bool enabled = (dataCompare != null);

            btnProperties.Enabled = enabled;
            btnRefresh.Enabled = enabled;
            btnRelation.Enabled = enabled;
            btnAppend.Enabled = enabled;

            // Until RefreshData has created the target control, the mode-dependent buttons keep
            // their designer state. A non-empty _fileID means a submitted file is under review:
            // editing actions are disabled and the target control is flagged for examining.
            // Otherwise review is off and editing is on.
            if (m_DesDisplayControl != null)
            {
                //打开的是审核文件
                if (null != _fileID && "" != _fileID)
                {
                    btnExamine.Enabled = true;
                    m_DesDisplayControl.IsExamine = true;

                    btnAutoMatch.Enabled = false;
                    btnSave.Enabled = false;
                    btnCommit.Enabled = false;
                    btnCustomSetting.Enabled = false;
                }
                else
                {
                    btnExamine.Enabled = false;
                    m_DesDisplayControl.IsExamine = false;

                    btnAutoMatch.Enabled = true;
                    btnSave.Enabled = true;
                    btnCommit.Enabled = true;
                    btnCustomSetting.Enabled = true;

                }
            }
        }

        /// <summary>
        /// 启用相关控件
        /// </summary>
        private void EnabledControls(bool enabled)
        {
            // Switches every toolbar button, including New and Open, to the same state without
            // looking at examine mode. btnAutoMatch_ItemClick uses it to block other actions while
            // matching runs.
            btnNew.Enabled = enabled;
            btnOpen.Enabled = enabled;
            btnExamine.Enabled = enabled;
            btnAutoMatch.Enabled = enabled;
            btnProperties.Enabled = enabled;
            btnSave.Enabled = enabled;
            btnRefresh.Enabled = enabled;
            btnRelation.Enabled = enabled;
            btnCommit.Enabled = enabled;
            btnAppend.Enabled = enabled;

            btnCustomSetting.Enabled = enabled;
        }

        private void SetFilter(string s)
        {
            //按字段来过滤
            string fieldName = cboFields.EditValue.ToString();

            // Without a chosen field nothing is filtered and the previous keyword filter stays in
            // place.
            if (string.IsNullOrEmpty(fieldName))
            {
                return;
            }

            // FilterDataView applies keyword s on fieldName to the target view and returns the
            // keywords it used. The RowFilter it leaves behind is captured on the next line before
            // being recombined with the match-status filter.
            string[] keyWords = dataCompare.FilterDataView(dataCompare.Data.DesDataTable.DefaultView, fieldName, s);

            desFilterExpress = dataCompare.Data.DesDataTable.DefaultView.RowFilter;

            // Reapplies the keyword expression together with the match-status choice, so changing
            // the keyword does not drop the status filter.
            dataCompare.Data.DesDataTable.DefaultView.RowFilter = GetDesDisplayFilterString();

            //根据过滤的字段选中参与过滤中关键字
            AddKeyWordToToolbar(keyWords);
        }

        /// <summary>
        /// 取得系统匹配状态过滤谓词
        /// </summary>
        /// <returns></returns>
        private string GetMatchStatusFilter()
        {
            // Maps the cboFilter text to a RowFilter on the match-status column. For example, the
            // "only matched" entry yields "<column> <> <(int)MatchStatus.UnMatch>", and the
            // show-all entry yields an empty filter. The case strings must equal the items added
            // to rcboFilter in InitializeComponent exactly.
            string filterType = cboFilter.EditValue.ToString();
            switch (filterType)
            {
                case "显示全部数据":
                    return string.Empty;
                case "只显示匹配后的数据":
                    return string.Format("{0} <> {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.UnMatch);
                case "只显示未匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.UnMatch);
                case "只显示自动匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.AutoMatch);
                case "只显示手动匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.ManuMatch);
                case "只显示多匹配的数据":
                    return string.Format("{0} = {1}", DataCompareObject.MatchStatusColumnName, (int)MatchStatus.MultiMatch);
            }
            // Text matching no case also means no filter, the same as showing all data.
            return string.Empty;
        }

        /// <summary>
        /// 根据过滤的字段选中参与过滤中关键字
        /// </summary>
        /// <param name="words"></param>
        private void AddKeyWordToToolbar(string[] words)
        {
            // The keyword bar is only rebuilt in auto-filter mode, including while it is being
            // ticked (IsAutoFilter). Item 0 is the label, so cb_CheckedChanged reads the words
            // starting at index 1.
            if (!((bool)chkAutoFilter.EditValue || IsAutoFilter)) return;
            // Rebuilds the status bar: a label followed by one checked, bold BarCheckItem per
            // keyword, each wired to cb_CheckedChanged so unticking a word re-filters without it.
            barStatus.ItemLinks.Clear();
            BarStaticItem statusLabel = new BarStaticItem();
            statusLabel.Caption = "参与过滤的词组：";
            barStatus.ItemLinks.Add(statusLabel);
            foreach (string word in words)
            {

                // Each keyword item gets Tag -1 and a bold own font; cb_CheckedChanged switches
                // the font to strikeout when the item is unticked.
                BarCheckItem cb = new BarCheckItem();
                cb.Caption = word;
                cb.Tag = -1;
                cb.Checked = true;
                cb.UseOwnFont = true;
                cb.OwnFont = new Font(Font, FontStyle.Bold);
                barStatus.AddItem(cb);
                cb.ItemClick += new ItemClickEventHandler(cb_CheckedChanged);
            }
        }

        /// <summary>
        /// 追溯设置过滤
        /// </summary>
        /// <param name="row"></param>
        private void AutoSetFilter(DataRow row)
        {
            // With refresh false, the target side is re-filtered only when the source value
            // differs from the text already in txtFilter.
            AutoSetFilter(row, false);
        }

        /// <summary>
        /// 追溯设置过滤
        /// </summary>
        /// <param name="row"></param>
        /// <param name="refresh"></param>
        private void AutoSetFilter(DataRow row, bool refresh)
        {
            // Translates the chosen target field back to its source column through the AutoMatch
            // table, reads that column from the source row and filters the target by the value.
            // For example, with cboFields "AccountCode", an AutoMatch row whose DesColumn is
            // AccountCode and SrcColumn is [BudgetCode], and a source row whose BudgetCode is 101,
            // txtFilter becomes "101" and the target is filtered by 101. A null row, no chosen
            // field or no mapping leaves the filter unchanged.
            if (row == null)
            {
                return;
            }
            string desColumn = string.Empty;
            if (!string.IsNullOrEmpty(cboFields.EditValue.ToString()))
            {
                // The quoted field name is compared against DesColumn; when several AutoMatch rows
                // match, only the first one's SrcColumn is used.
                string selectExpress = string.Format("DesColumn = {0}", SqlHelper.QuotedStr(cboFields.EditValue.ToString()));
                DataRow[] foundArray = dataCompare.Data.AutoMatch.Select(selectExpress);
                string srcColumn = string.Empty;
                if (foundArray.Length > 0)
                {
                    srcColumn = foundArray[0]["SrcColumn"].ToString();
                }
                if (string.IsNullOrEmpty(srcColumn))
                {
                    return;
                }

                // The brackets are removed because the source DataRow is indexed by the bare
                // column name.
                srcColumn = DataCompareObject.DeBracketedStr(srcColumn);
                // Skipping an unchanged value avoids refiltering on every focus change between
                // rows that share the same key. refresh forces the filter after a mode switch that
                // reset the target RowFilter.
                if (txtFilter.EditValue.ToString() != row[srcColumn].ToString() || refresh)
                {

                    txtFilter.EditValue = row[srcColumn].ToString();
                    SetFilter(row[srcColumn].ToString());
                }
            }
        }

        /// <summary>
        /// 从自动匹配表中加载匹配的字段
        /// </summary>
        private void InitFilterFileds()
        {
            rcboFields.Items.Clear();
            foreach (DataCompareDataSet.AutoMatchRow row in dataCompare.Data.AutoMatch)
            {
                rcboFields.Items.Add(row.DesColumn);
            }
            if (rcboFields.Items.Count > 0)
            {
                // The first field becomes the default choice; with an empty AutoMatch table
                // cboFields keeps its previous value.
                cboFields.EditValue = rcboFields.Items[0];
            }
        }

        private string GetDesDisplayFilterString()
        {
            // Combines the status filter with the last keyword expression for the target side.
            string query = GetMatchStatusFilter();

            if (string.IsNullOrEmpty(query))
            {
                // " 1=1 " is an always-true placeholder so that the "and" concatenation below
                // stays a valid expression when no status filter is chosen.
                query = " 1=1 ";
            }
            //chkAutoFilter.EditValue 当前是否进行自动过滤
            if (desFilterExpress.Trim() != string.Empty && ((bool)chkAutoFilter.EditValue || IsAutoFilter))
            {
                // Example: keyword expression X with the "only unmatched" status gives "(X) and
                // <column> = <(int)MatchStatus.UnMatch>". The parentheses keep an OR inside X from
                // binding to the status test.
                query = "(" + desFilterExpress + ") and " + query;
            }

            return query;
        }

        /// <summary>
        /// 数据更改以后的过滤方法
        /// </summary>
        /// <param name="row">数据更改的行</param>
        private void RowChangedFilter(DataRow row)
        {
            // Review mode takes precedence over auto filter. The target RowFilter is replaced by
            // the relation filter for the row, so only target rows related to it remain, and any
            // status or keyword filter is dropped. Failures are logged and the previous filter
            // stays.
            if ((bool)chkAudit.EditValue) //当前是否进行反向审计方式
            {
                try
                {
                    string filter = dataCompare.GetRelationDataFilter(row);
                    dataCompare.Data.DesDataTable.DefaultView.RowFilter = filter;
                }
                catch (Exception ex)
                {
                    LogRecorder.WriteError(new LogMessage("预算项目与会计辅助项目核算关联功能，RowChangedFilter事件错误", ex));
                }
            }
            else if ((bool)chkAutoFilter.EditValue) //当前是否进行自动过滤
            {
                // In auto filter mode the target side is narrowed by the row's mapped key value
                // instead.
                AutoSetFilter(row);
            }
        }

        private void CreateCompare(string compareType)
        {
            // A fresh comparison object is built, so cancelling the dialog leaves the currently
            // loaded comparison untouched. The local name hides the field until the assignment
            // below.
            DataCompareObject dataCompare = new DataCompareObject();

            // CompareType is static and must be set before GetInstance, which builds the property
            // control for this comparison type.
            CtrlAccountProject.CompareType = compareType;

            CtrlAccountProject ctrlAccountProject
                 = CtrlAccountProject.GetInstance(dataCompare, true);
            ctrlAccountProject.OperationHandler = operationHanlder;

            FrmCreateAccountCompare frmCreateAccountCompare
                = new FrmCreateAccountCompare();

            frmCreateAccountCompare.AddControl(ctrlAccountProject);

            string title = GetCreateFormTitle(compareType);
            frmCreateAccountCompare.SetFormText(title);

            // Only OK continues; any other result re-activates this form and returns.
            if (frmCreateAccountCompare.ShowDialog() != DialogResult.OK)//DialogResult.OK点击确定
            {
                Activate();
                return;
            }

            // An empty _fileID leaves examine mode, so EnabledControls re-enables the editing
            // buttons.
            _fileID = "";
            Activate();
            try
            {
                this.dataCompare = dataCompare;
                m_IsNewAccountCompare = true;
                // Colours are initialised before RefreshData because SetDataCompareGridView reads
                // the colour keys. The explicit SetGridViewColor calls afterwards also colour
                // grvDes. Any failure is reported in a message box, and the new object stays
                // assigned even then.
                this.dataCompare.InitDefaultColor();
                RefreshData();
                SetGridViewColor(grvSrc);
                SetGridViewColor(grvDes);
            }
            catch (Exception ex)
            {
                string msg = string.Format("数据对比发生错误，详细信息为：{0}", ex.Message);
                SysMessageBox.ShowInformation(msg);
            }

            // The dialog is kept on the form even when loading the data failed.
            createCompare = frmCreateAccountCompare;
        }

        private string GetCreateFormTitle(string compareType)
        {
            string result = string.Empty;
            // Maps the three comparison types to dialog titles; any other type gets an empty
            // title.
            switch (compareType)
            {
                case "Account":
                    result = "新建预算项目与会计核算项目对比";
                    break;
                case "Subject":
                    result = "新建预算科目与会计科目对比";
                    break;
                case "ProjectSubject":
                    result = "新建预算项目与会计科目对比";
                    break;
            }
            return result;
        }
        #region 关联功能

        /// <summary> 
        /// 执行手动关联
        /// 左边选中一行数据，右边可以选择多行，进行关联
        /// </summary>
        private void Relation()
        {
            // Relates the selected target rows to the selected source rows.
            this.Relation(this.m_DesDisplayControl.GetSelectedRows());
        }

        /// <summary>
        /// 执行手动关联
        /// 左边选中多行数据，右边可以选择多行，进行关联
        /// </summary>
        /// <param name="desRows"></param>
        private void Relation(DataRow[] desRows)
        {
            // Nothing happens unless both sides have a focused row, even when rows are selected.
            if (CurrentSrcRow == null || CurrentDesRow == null)
                return;

            int[] srcSelectedIndices = grvSrc.GetSelectedRows();
            // The progress window appears only when more than one row is selected on either side;
            // single pairs finish without it.
            if (desRows.Length > 1 || srcSelectedIndices.Length > 1)
            {
                StaticProgress.Show("正在关联数据，请稍后......");
            }

            //srcSelectedIndices grv中选中的行的集合
            foreach (int i in srcSelectedIndices)
            {
                // Every selected source row is matched with every given target row, so 2 source
                // rows and 3 target rows give 6 MatchData calls, each recorded as a manual match.
                DataRow srcRow = grvSrc.GetDataRow(i);
                foreach (DataRow desRow in desRows)
                {
                    try
                    {
                        dataCompare.MatchData(srcRow, desRow, MatchStatus.ManuMatch);
                    }
                    catch (Exception ex)
                    {
                        // A failing pair is logged and the loop continues with the remaining
                        // pairs.
                        LogRecorder.WriteError(new LogMessage("数据关联已经存在源数据：" + srcRow + "目标表：" + desRow, ex));
                        // The error text is shown only for a single pair, so a bulk relation does
                        // not raise one message box per failed pair.
                        if (srcSelectedIndices.Length == 1 && desRows.Length == 1)
                        {
                            SysMessageBox.ShowInformation(ex.Message);
                        }
                    }
                }
            }

            // Hide is called on every path, including when no progress window was shown.
            StaticProgress.Hide();
        }

        #endregion

        #region 按钮处理

        private void barBtnNewProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateCompare("Account");
        }

        private void barBtnNewSubject_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateCompare("Subject");
        }

        private void barNewProjectSubject_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateCompare("ProjectSubject");
        }

        /// <summary>
        /// Clicking the New button itself starts a subject comparison; the drop-down items choose
        /// the comparison type explicitly.
        /// </summary>
        private void btnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateCompare("Subject");
        }
        #region Window事件

        private void FrmDataCompareDisplay_Load(object sender, EventArgs e)
        {
            // The operations handler is created here, so Save and Open only work after the form
            // has loaded.
            this.OperationsHandler = new ACOperationHandlers();
            // Both checkboxes get a real bool, because the filter code unboxes their EditValue
            // with (bool) casts that would fail on null.
            chkAutoFilter.EditValue = false;
            chkAudit.EditValue = false;
            EnabledControls();
        }

        private void FrmDataCompareDisplay_Paint(object sender, PaintEventArgs e)
        {
            // After three paints the layout is left to the user.
            if (PaintFlag > 2)
                return;
            // Gives each tab control half the width, less 2 pixels. For Width 921, tbSrc becomes
            // (921-2)/2 = 459 pixels wide and the splitter moves to x = 459.
            tbSrc.Width = (this.Width - 2) / 2;
            splitterControl1.Location = new Point(tbSrc.Width,
                splitterControl1.Location.Y);
            PaintFlag++;
        }

        #endregion

        /// <summary>
        /// 保存数据对比
        /// </summary>
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Settings are copied into the object first so that they are saved with it. If no
            // handler is set, they are still copied but nothing is saved.
            SaveParameters();
            if (operationHanlder == null)
            {
                return;
            }
            operationHanlder.Save(dataCompare);
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (operationHanlder == null)
            {
                return;
            }
            // A null result means the user cancelled, and the current comparison stays loaded.
            DataCompareObject dco = operationHanlder.Open();
            if (dco == null)
            {
                return;
            }

            this.dataCompare = dco;
            // Colours are initialised before RefreshData styles the grids from the colour keys.
            this.dataCompare.InitDefaultColor();

            // DoEvents lets the form repaint after the open dialog closes, before the progress
            // window appears.
            Application.DoEvents();
            StaticProgress.Show();

            try
            {
                //刷新数据
                _fileID = "";
                // Reload first, then restore layouts and toolbar state, because the reload
                // rebuilds the grid columns. Opening an existing file also ends the new-comparison
                // state, which makes the properties dialog read-only. Failures are only logged.
                RefreshData();

                //初始化属性
                InitParameters();
                //判断是否建新数据对比
                if (m_IsNewAccountCompare) m_IsNewAccountCompare = false;

            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("打开数据比较文件失败", ex));
            }
            finally
            {
                StaticProgress.Hide();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // After confirmation: settings are saved, existing matches are cleared, the data is
            // reloaded and the settings are restored. SaveParameters must come first because
            // RefreshData rebuilds the columns and resets the filter field.
            if (SysMessageBox.ShowQuestion("刷新数据将清空已有的匹配结果，是否继续？") == DialogResult.Yes)
            {
                SaveParameters();
                dataCompare.Data.ClearMatchTable();
                RefreshData();
                InitParameters();
            }
        }

        /// <summary>
        /// 显示属性
        /// </summary>
        private void btnProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hosts a CtrlAccountProject for the current comparison on a new "属性" tab of the
            // properties dialog. The control is built for editing only for a newly created
            // comparison; for an opened one the dialog is view-only and its result is ignored.
            FrmProperties frmProperties
                = new FrmProperties();

            XtraTabPage attributeTab
                = frmProperties.tpcMain.TabPages.Add();
            attributeTab.Text = "属性";

            //判断是否建新数据对比
            CtrlAccountProject ctrlAttribute
                 = CtrlAccountProject.GetInstance(dataCompare, m_IsNewAccountCompare);
            // The control receives the new-comparison flag so it can set its editable state.
            ctrlAttribute.InitControlStatue(m_IsNewAccountCompare);
            ctrlAttribute.OperationHandler = operationHanlder;

            attributeTab.Controls.Add(ctrlAttribute);
            ctrlAttribute.Dock = DockStyle.Fill;

            //判断是否建新数据对比
            if (frmProperties.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Changes are applied only to a comparison created in this session, only when
            // CheckData(1) passes and only after the user accepts losing the existing matches.
            if (m_IsNewAccountCompare)
            {

                // A failed check discards the dialog's changes and leaves the comparison as it
                // was.
                if (!ctrlAttribute.CheckData(1))
                {
                    return;
                }
                if (SysMessageBox.ShowQuestion("改变属性将清空已有的匹配结果，是否继续？") == DialogResult.Yes)
                {
                    SaveParameters();
                    ctrlAttribute.SetDataCompareObject();
                    dataCompare.Data.ClearMatchTable();
                    RefreshData();
                    InitParameters();
                }
            }
        }

        private void btnLocate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Focuses the target grid view on the first row related to the focused source row.
            if (CurrentSrcRow == null)
                return;

            DataRow[] rows = dataCompare.GetRelationDataRows(CurrentSrcRow);
            // The DataTable position is turned into a view row handle, because sorting and
            // filtering make the two differ.
            int desRowIndex = dataCompare.Data.DesDataTable.Rows.IndexOf(rows[0]);
            grvDes.FocusedRowHandle = grvDes.GetRowHandle(desRowIndex);
        }

        private void btnCommit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FrmSubmit submits the comparison through the shared handler. On OK an audit log
            // entry is written with the current user's id (empty when nobody is signed in) and the
            // submit title, and success is reported.
            FrmSubmit frm = new FrmSubmit(dataCompare);
            frm.OperationHandler = operationHanlder;
            // 日志用的审核人员信息
            string auditor = ApplicationData.UserProvider.CurrentUser == null
                ? string.Empty
                : ApplicationData.UserProvider.CurrentUser.UserId;
            // 日志用的提交结果
            string submitResult = "结果：{0},详情：{1}";
            // Example log detail: the result format is filled with the success text and the submit
            // prefix followed by frm.SubmitTitle.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LogRecorder.WriteInfo(new LogMessage(auditor, string.Empty, string.Format(submitResult, "提交成功", "提交" + frm.SubmitTitle), "提交", "预算数据与会计数据关联"));
                SysMessageBox.ShowInformation("提交成功。");
            }
        }

        private void btnCustomSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FrmCustomSetting edits the comparison's settings, including the match colours read
            // by SetGridViewColor.
            FrmCustomSetting frm = new FrmCustomSetting(dataCompare);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the source grid is recoloured after the dialog closes.
                SetGridViewColor(grvSrc);
            }
        }

        /// <summary>
        /// 自动匹配
        /// </summary>
        private void btnAutoMatch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The progress form receives the comparison and the source row count. Every toolbar
            // button is disabled while AutoMatchedData runs, then re-enabled, and both grids are
            // recoloured so the new statuses show.
            FrmAutoMatchProgress frm = new FrmAutoMatchProgress();
            frm.DataCompare = dataCompare;
            frm.SrcRowCount = dataCompare.Data.SrcDataTable.Rows.Count;
            // Turning everything off keeps other toolbar actions from running during matching.
            EnabledControls(false);
            frm.AutoMatchedData();
            EnabledControls(true);
            SetGridViewColor(grvSrc);
            SetGridViewColor(grvDes);
        }

        #endregion

        /// <summary>
        /// A left double-click on a data cell or a row indicator relates the selected rows;
        /// right-button double-clicks are ignored.
        /// </summary>
        private void grdSrc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // No relating is allowed while a submitted file is being examined.
            if (_fileID != "" && null != _fileID)
            {
                return;
            }

            // Hit-testing keeps double-clicks on headers, the footer or empty space from relating
            // rows.
            GridHitInfo hitInfo = grvSrc.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.HitTest == GridHitTest.RowCell || hitInfo.HitTest == GridHitTest.RowIndicator)
                Relation();
        }

        private void DesDelRelation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unmatched target rows have nothing to delete, so the action returns at once.
            if (CurrentDesRow == null || (int)CurrentDesRow[DataCompareObject.MatchStatusColumnName] == (int)MatchStatus.UnMatch)
                return;

            // Examine mode blocks deleting relations.
            if (_fileID != "" && null != _fileID)
            {
                return;
            }

            // With exactly one related source row the relation is removed directly. With none or
            // several, FrmDelRelation lets the user pick which source rows to unlink.
            DataRow[] srcRows = dataCompare.GetRelationDataRows(CurrentDesRow);
            if (srcRows != null && srcRows.Length == 1)
            {
                dataCompare.DelMatchData(srcRows[0], CurrentDesRow);
            }
            else
            {
                // IsSrc true with grvSrc as the matched view means the dialog lists source rows.
                // Its data source is an empty clone of the source table schema.
                FrmDelRelation frm = new FrmDelRelation(new CtrlGridDelData());
                frm.CurrentRow = CurrentDesRow;
                frm.DataCompare = dataCompare;
                frm.MatchedRows = srcRows;
                frm.IsSrc = true;
                frm.MatchedView = grvSrc;
                frm.DataSouce = dataCompare.Data.SrcDataTable.DefaultView.Table.Clone(); ;
                frm.ShowDialog();
            }
            // The target filter is recomputed for the focused source row so that the removed
            // relation disappears from view.
            RowChangedFilter(CurrentSrcRow);
        }

        private void DesLocate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Repeated clicks on the same target row step through its related source rows. With 3
            // related rows, clicks focus rows 0, 1 and 2; the next click asks to start over at 0.
            // A different target row fetches its relations afresh and starts at 0.
            if (CurrentDesRow == null || (int)CurrentDesRow[DataCompareObject.MatchStatusColumnName] == (int)MatchStatus.UnMatch)
                return;
            DataRow[] srcRows;
            int locateIndex = 0;
            // The cached array is reused only while the same target row is clicked.
            if (CurrentDesRow.Equals(lastLocateRow) && lastDataRows != null)
            {
                srcRows = lastDataRows;
                // At the last related row, declining the restart prompt leaves focus and the
                // cursor where they are.
                if (lastLocateIndex == srcRows.Length - 1)
                {
                    if (SysMessageBox.ShowQuestion("已经完成对关联数据的搜索，是否从头开始？") == DialogResult.No)
                    {
                        return;
                    }
                    locateIndex = 0;
                }
                else locateIndex = lastLocateIndex + 1;
            }
            else
                srcRows = dataCompare.GetRelationDataRows(CurrentDesRow);
            if (srcRows != null && srcRows.Length > 0)
            {
                // A source RowFilter could hide the related row. After confirmation it is cleared
                // for good, not restored later.
                if (dataCompare.Data.SrcDataTable.DefaultView.RowFilter != string.Empty)
                {
                    if (SysMessageBox.ShowQuestion("定位时将暂时屏蔽数据过滤，是否继续？") == DialogResult.No)
                        return;
                    //取消源表过滤
                    dataCompare.Data.SrcDataTable.DefaultView.RowFilter = string.Empty;
                }
                // The DataTable index is converted to a view handle so the grid focuses the right
                // row under its current sort.
                int rowIndex = dataCompare.Data.SrcDataTable.Rows.IndexOf(srcRows[locateIndex]);
                grvSrc.FocusedRowHandle = grvSrc.GetRowHandle(rowIndex);
            }
            // The cursor is stored even when no rows were found, so the next click on this row
            // queries again.
            lastLocateIndex = locateIndex;
            lastLocateRow = CurrentDesRow;
            lastDataRows = srcRows;
        }

        private void Relation_ItemClick(object sender, ItemClickEventArgs e)
        {
            Relation();
        }

        private void SrcDelRelation_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Mirror of DesDelRelation for a focused source row. Unmatched rows are ignored, a
            // single related target row is unlinked directly, and several are listed in
            // FrmDelRelation using the target display control's DelControl and an empty clone of
            // the target table.
            if (CurrentSrcRow == null || (int)CurrentSrcRow[DataCompareObject.MatchStatusColumnName] == (int)MatchStatus.UnMatch)
                return;

            // This path does not check examine mode, but the source popup menu is empty in examine
            // mode.
            DataRow[] desRows = dataCompare.GetRelationDataRows(CurrentSrcRow);
            if (desRows != null && desRows.Length == 1)
            {
                dataCompare.DelMatchData(CurrentSrcRow, desRows[0]);
            }
            else
            {
                // IsSrc false tells the dialog it is listing target rows.
                FrmDelRelation frm = new FrmDelRelation(m_DesDisplayControl.DelControl);
                frm.CurrentRow = CurrentSrcRow;
                frm.DataCompare = dataCompare;
                frm.IsSrc = false;
                frm.MatchedRows = desRows;
                frm.DataSouce = m_DesDisplayControl.Data.Data.DesDataTable.DefaultView.Table.Clone(); ;
                frm.ShowDialog();
            }
            // The focused source row is read again, because after the deletion there may be no
            // focused row.
            if (CurrentSrcRow == null)
                return;
            RowChangedFilter(CurrentSrcRow);
        }


        private void SrcLocate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same stepping logic as DesLocate in the other direction, sharing the lastLocate
            // fields with it. Alternating between the two sides therefore restarts the cycle at
            // the first related row.
            if (CurrentSrcRow == null || (int)CurrentSrcRow[DataCompareObject.MatchStatusColumnName] == (int)MatchStatus.UnMatch)
                return;
            DataRow[] desRows;
            int locateIndex = 0;
            // A repeat click on the same source row advances through the cached target rows.
            if (CurrentSrcRow.Equals(lastLocateRow) && lastDataRows != null)
            {
                desRows = lastDataRows;
                if (lastLocateIndex == desRows.Length - 1)
                {
                    if (SysMessageBox.ShowQuestion("已经完成对关联数据的搜索，是否从头开始？") == DialogResult.No)
                    {
                        return;
                    }
                    locateIndex = 0;
                }
                else locateIndex = lastLocateIndex + 1;
            }
            else
                desRows = dataCompare.GetRelationDataRows(CurrentSrcRow);

            // The prompt appears only when the target view is filtered. Declining it leaves focus
            // and cursor unchanged.
            if (desRows != null && desRows.Length > 0 && dataCompare.Data.DesDataTable.DefaultView.RowFilter != string.Empty)
            {
                if (SysMessageBox.ShowQuestion("定位时将暂时屏蔽数据过滤，是否继续？") == DialogResult.No)
                    return;
            }
            if (desRows != null && desRows.Length > 0)
            {
                // The target filter is cleared whenever related rows exist, and the display
                // control focuses the row using both the DataRow and its table index.
                dataCompare.Data.DesDataTable.DefaultView.RowFilter = string.Empty;
                int rowIndex = dataCompare.Data.DesDataTable.Rows.IndexOf(desRows[locateIndex]);
                m_DesDisplayControl.SetFocusedRow(desRows[locateIndex], rowIndex);
            }
            // The cursor state is saved even when nothing was found.
            lastLocateIndex = locateIndex;
            lastLocateRow = CurrentSrcRow;
            lastDataRows = desRows;
        }

        #region 数据定位对象
        /// <summary>
        /// Shared stepping cursor for SrcLocate and DesLocate: the row last located from, the
        /// position reached and the related rows found for it.
        /// </summary>
        private DataRow lastLocateRow = null;

        private int lastLocateIndex = 0;

        private DataRow[] lastDataRows = null;

        #endregion

        private void rtxtFilter_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Filters on each keystroke while auto filter is on. e.NewValue is used because
            // txtFilter.EditValue still holds the old text during EditValueChanging.
            if ((bool)this.chkAutoFilter.EditValue)
            {
                SetFilter(e.NewValue.ToString());
            }
        }

        private void grvSrc_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Group rows and an empty grid have negative handles and leave focusedRow null.
            DataRow focusedRow = null;
            if (e.FocusedRowHandle >= 0)
                focusedRow = grvSrc.GetDataRow(e.FocusedRowHandle);
            if (focusedRow == null)
            {
                m_DesDisplayControl.CurrentSrcRow = null;
                return;
            }
            // The target control is told the new source row before the target side is re-filtered
            // for it.
            m_DesDisplayControl.CurrentSrcRow = focusedRow;
            RowChangedFilter(focusedRow);
        }

        /// <summary>
        /// 在参与过滤的关键字是否选中状态处理
        /// </summary>
        private void cb_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // A ticked keyword is drawn bold and an unticked one struck out.
            if (((BarCheckItem)e.Item).Checked)
            {
                e.Item.OwnFont = new Font(this.Font, FontStyle.Bold);
            }
            else
            {
                e.Item.OwnFont = new Font(this.Font, FontStyle.Strikeout);
            }
            //按字段来过滤
            string fieldName = cboFields.EditValue.ToString();
            List<string> keyWord = new List<string>();
            // Collects the captions of the ticked keyword items from index 1 on. With words A, B
            // and C and B unticked, the target is filtered by A and C only.
            for (int i = 1; i < barStatus.ItemLinks.Count; i++)
            {

                if (((BarCheckItem)barStatus.ItemLinks[i].Item).Checked)
                {
                    keyWord.Add(barStatus.ItemLinks[i].Caption);
                }
            }
            // Filters with only the ticked words on the current field; the status filter and
            // desFilterExpress are not recombined here.
            dataCompare.FilterDataView(dataCompare.Data.DesDataTable.DefaultView, fieldName, keyWord.ToArray());

        }

        /// <summary>
        /// 自动显示  序 号
        /// </summary>
        private void grvSrc_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Attached to grvDes's CustomDrawRowIndicator in InitializeComponent. Row handle 0 is
            // drawn as "1", so the indicator shows a 1-based row number.
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void cboFilter_EditValueChanged(object sender, EventArgs e)
        {
            // The filter is computed before the null check, so choosing a status with nothing
            // loaded has no effect.
            string dataSrcFilter = GetMatchStatusFilter();

            if (dataCompare == null)
            {
                return;
            }
            // The source view gets the status filter alone; the target view also keeps the active
            // keyword expression.
            dataCompare.Data.SrcDataTable.DefaultView.RowFilter = dataSrcFilter;
            dataCompare.Data.DesDataTable.DefaultView.RowFilter = GetDesDisplayFilterString();
        }
        /// <summary>
        /// 当前是否进行自动过滤
        /// </summary>
        private bool IsAutoFilter = false;

        /// <summary>
        /// Nothing happens while no comparison is loaded, though the checkbox still toggles.
        /// </summary>
        private void rchkAutoFilter_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (dataCompare == null)
            {
                return;
            }
            // IsAutoFilter tracks the new value during EditValueChanging, before
            // chkAutoFilter.EditValue is updated. GetDesDisplayFilterString and AddKeyWordToToolbar
            // check both for that reason.
            IsAutoFilter = (bool)e.NewValue;
            // Switching on filters immediately for the focused source row, with refresh so the
            // filter is applied even when txtFilter already holds that value.
            if ((bool)e.NewValue)
            {
                if (CurrentSrcRow != null)
                {
                    AutoSetFilter(CurrentSrcRow, true);
                }
            }
            else
            {
                // Switching off drops the keyword part: the target keeps only the status filter,
                // and the keyword bar is emptied.
                dataCompare.Data.DesDataTable.DefaultView.RowFilter = GetMatchStatusFilter();
                barStatus.ItemLinks.Clear();
            }
        }

        /// <summary>
        /// Switching review mode on replaces the target filter with the relation filter for the
        /// focused source row and clears the keyword bar. Switching off re-applies the keyword
        /// filter for that row through AutoSetFilter with refresh.
        /// </summary>
        private void rchkAudit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (dataCompare == null)
            {
                return;
            }
            if ((bool)e.NewValue)
            {
                try
                {
                    // CurrentSrcRow may be null here; any exception from building the filter is
                    // logged and the filter stays unchanged.
                    string filter = dataCompare.GetRelationDataFilter(CurrentSrcRow);
                    dataCompare.Data.DesDataTable.DefaultView.RowFilter = filter;
                    barStatus.ItemLinks.Clear();
                }
                catch (Exception ex)
                {
                    LogRecorder.WriteError(new LogMessage("rchkAudit_EditValueChanging事件异常", ex));
                }
            }
            else if (CurrentSrcRow != null)
            {
                // AutoSetFilter itself returns when no filter field or mapping is set, leaving the
                // relation filter in place.
                AutoSetFilter(CurrentSrcRow, true);
            }
        }

        private void grdSrc_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks choose the context menu.
            if (e.Button != MouseButtons.Right)
                return;
            GridHitInfo hitInfo = grvSrc.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.HitTest == GridHitTest.RowCell || hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                // A right-click on a data cell or row indicator attaches popupMenuSrc to the grid;
                // anywhere else detaches it, so no menu appears on headers or empty space.
                DataRow[] rows = this.dataCompare.GetRelationDataRows(CurrentSrcRow);
                barMain.SetPopupContextMenu(grdSrc, popupMenuSrc);
            }
            else
                barMain.SetPopupContextMenu(grdSrc, null);
        }

        /// <summary>
        /// 右键菜单打开前的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupMenuDes_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilds the target menu on every opening from the focused target row.
            DataRow desRow = m_DesDisplayControl.GetFocusedRow();


            // The links are cleared first, so in examine mode the menu opens empty.
            popupMenuDes.ClearLinks();

            if (_fileID != "" && null != _fileID)
            {
                return;
            }

            // Unmatched rows list "relate" first and matched rows list "delete relation" first;
            // both show the same items.
            if ((int)desRow["MatchStatus"] == (int)MatchStatus.UnMatch)//未 匹 配
            {
                popupMenuDes.ItemLinks.Add(this.DesRelation);
                popupMenuDes.ItemLinks.Add(this.DesDelRelation);

                // The child-relation items are added only when the stored display type is the tree
                // display control. The true argument starts a new group, drawing a separator above
                // the item.
                if (dataCompare.Data.Variable["DesDisplayControlType"] == "ZENROVIA.Audit.DataCompare.DataDisplay.CtrlTreeDataDisplay")
                {
                    popupMenuDes.ItemLinks.Add(this.RelationChild, true);
                    popupMenuDes.ItemLinks.Add(this.DelRelationChild);
                }
                popupMenuDes.ItemLinks.Add(this.DesLocate, true);
            }
            else
            {
                popupMenuDes.ItemLinks.Add(this.DesDelRelation);
                popupMenuDes.ItemLinks.Add(this.DesRelation);
                if (dataCompare.Data.Variable["DesDisplayControlType"] == "ZENROVIA.Audit.DataCompare.DataDisplay.CtrlTreeDataDisplay")
                {
                    popupMenuDes.ItemLinks.Add(this.RelationChild, true);
                    popupMenuDes.ItemLinks.Add(this.DelRelationChild);
                }
                popupMenuDes.ItemLinks.Add(this.DesLocate, true);
            }
        }

        /// <summary>
        /// 右键菜单打开前的处理
        /// </summary>
        private void popupMenuSrc_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same scheme as the target menu. Links are cleared, examine mode leaves the menu
            // empty, and the first item depends on whether the focused source row is unmatched.
            this.popupMenuSrc.ClearLinks();

            if (_fileID != "" && null != _fileID)
            {
                return;
            }

            // CurrentSrcRow comes from the focused row the right-click landed on, as checked by
            // grdSrc_MouseDown.
            if ((int)CurrentSrcRow["MatchStatus"] == (int)MatchStatus.UnMatch)
            {
                popupMenuSrc.ItemLinks.Add(this.SrcRelation);
                popupMenuSrc.ItemLinks.Add(this.SrcDelRelation);
                popupMenuSrc.ItemLinks.Add(this.SrcLocate, true);
            }
            else
            {
                popupMenuSrc.ItemLinks.Add(this.SrcDelRelation);
                popupMenuSrc.ItemLinks.Add(this.SrcRelation);
                popupMenuSrc.ItemLinks.Add(this.SrcLocate, true);
            }
        }

        /// <summary>
        /// 取消关联子节点
        /// </summary>
        private void DelRelationChild_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Takes the sub rows of the target control's current node and removes every relation
            // each of them has with any source row. The progress window is shown only when there
            // is at least one sub row.
            DataRow[] desRows = m_DesDisplayControl.GetCurrentSubRow();
            if (desRows.Length > 0)
            {
                StaticProgress.Show("正在取消关联，请稍后......");
            }

            //解除目标表与原表的数据绑定
            foreach (DataRow desRow in desRows)
            {
                // Each target sub row is unlinked from every source row related to it, not only
                // from the selected source rows.
                DataRow[] rows = dataCompare.GetRelationDataRows(desRow);
                foreach (DataRow srcRow in rows)
                {
                    dataCompare.DelMatchData(srcRow, desRow);
                }
            }
            StaticProgress.Hide();
        }
        /// <summary>
        /// 关联子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RelationChild_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Relates the selected source rows to all sub rows of the current target node, using
            // the same pairwise loop as a normal relation.
            Relation(m_DesDisplayControl.GetCurrentSubRow());
        }

        /// <summary>
        /// 打开审核文件
        /// </summary>
        private void btnOpenExamine_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The submitted file picked in FrmSubmitList becomes the review target. Its non-empty
            // FileID switches the form into examine mode once RefreshData calls EnabledControls.
            FrmSubmitList frmSubmitList = FrmSubmitList.CreateInstance();
            if (frmSubmitList.ShowDialog() == DialogResult.OK)
            {
                this._fileID = frmSubmitList.FileID;
                // The submission body comes from the first table of the returned DataSet. If it
                // has no rows, _fileID is already set but the previous comparison stays displayed.
                DataTable table = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).GetSubmitBodyOfBRE(_fileID).Tables[0];
                if (table.Rows.Count > 0)
                {
                    MemoryStream stream = new MemoryStream();

                    // The SubmitBody column holds the saved comparison dataset as XML bytes. They
                    // are copied into a memory stream and rewound so that ReadXml starts at the
                    // beginning.
                    byte[] bytes = table.Rows[0]["SubmitBody"] as byte[];
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Position = 0;
                    dataCompare = null;
                    // A fresh comparison object receives the XML, replacing the one currently
                    // loaded.
                    dataCompare = new DataCompareObject();
                    dataCompare.Data.ReadXml(stream);
                    stream.Close();
                    stream = null;
                    //刷新数据
                    RefreshData();
                }
            }
        }
        /// <summary>
        /// 审核处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExamine_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FrmSuggestion records the review result for the file. After OK, its IsChecked flag
            // decides whether pass or fail is reported.
            if (FrmSuggestion.ShowDialog(_fileID, dataCompare) == DialogResult.OK)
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
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, which owns the bar manager, popup menus and
        /// image list, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Two top toolbars hold the actions and the filter editors, and a bottom
        /// status bar receives the keyword items. A left tab holds the source grid and a splitter
        /// separates it from a right tab whose designer grid is replaced by the display control on
        /// the first RefreshData. It also wires every event handler in this class, so renaming a
        /// handler means updating its registration here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataCompareDisplay));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.barMain = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.popMCreate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnNewSubject = new DevExpress.XtraBars.BarButtonItem();
            this.barNewProjectSubject = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnNewProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnProperties = new DevExpress.XtraBars.BarButtonItem();
            this.btnCommit = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoMatch = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomSetting = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenExamine = new DevExpress.XtraBars.BarButtonItem();
            this.btnExamine = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.chkAutoFilter = new DevExpress.XtraBars.BarEditItem();
            this.rchkAutoFilter = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cboFields = new DevExpress.XtraBars.BarEditItem();
            this.rcboFields = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.txtFilter = new DevExpress.XtraBars.BarEditItem();
            this.rtxtFilter = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cboFilter = new DevExpress.XtraBars.BarEditItem();
            this.rcboFilter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkAudit = new DevExpress.XtraBars.BarEditItem();
            this.rchkAudit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnAppend = new DevExpress.XtraBars.BarButtonItem();
            this.btnRelation = new DevExpress.XtraBars.BarButtonItem();
            this.btnLocate = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelRelation = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateDataCompare = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateCustomCompare = new DevExpress.XtraBars.BarButtonItem();
            this.DesRelation = new DevExpress.XtraBars.BarButtonItem();
            this.DesDelRelation = new DevExpress.XtraBars.BarButtonItem();
            this.DesLocate = new DevExpress.XtraBars.BarButtonItem();
            this.SrcRelation = new DevExpress.XtraBars.BarButtonItem();
            this.SrcDelRelation = new DevExpress.XtraBars.BarButtonItem();
            this.SrcLocate = new DevExpress.XtraBars.BarButtonItem();
            this.RelationChild = new DevExpress.XtraBars.BarButtonItem();
            this.DelRelationChild = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grdSrc = new DevExpress.XtraGrid.GridControl();
            this.grvSrc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdDes = new DevExpress.XtraGrid.GridControl();
            this.grvDes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbSrc = new DevExpress.XtraTab.XtraTabControl();
            this.tpSrc = new DevExpress.XtraTab.XtraTabPage();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tbDes = new DevExpress.XtraTab.XtraTabControl();
            this.tpDes = new DevExpress.XtraTab.XtraTabPage();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.popupMenuDes = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSrc = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAutoFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcboFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcboFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrc)).BeginInit();
            this.tbSrc.SuspendLayout();
            this.tpSrc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDes)).BeginInit();
            this.tbDes.SuspendLayout();
            this.tpDes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSrc)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Location = new System.Drawing.Point(0, 53);
            this.panelHeader.Size = new System.Drawing.Size(921, 63);
            // 
            // labDescription
            // 
            this.labDescription.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescription.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labDescription.Appearance.Options.UseFont = true;
            this.labDescription.Appearance.Options.UseForeColor = true;
            this.labDescription.Size = new System.Drawing.Size(324, 17);
            this.labDescription.Text = "预算项目与会计辅助核算项目关联、预算项目与会计科目关联";
            // 
            // labTitle
            // 
            this.labTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.labTitle.Appearance.Options.UseFont = true;
            this.labTitle.Appearance.Options.UseForeColor = true;
            this.labTitle.Size = new System.Drawing.Size(176, 22);
            this.labTitle.Text = "预算数据与会计数据关联";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(458, 53);
            this.panel1.Size = new System.Drawing.Size(463, 343);
            // 
            // barMain
            // 
            this.barMain.AllowCustomization = false;
            this.barMain.AllowMoveBarOnToolbar = false;
            this.barMain.AllowQuickCustomization = false;
            this.barMain.AllowShowToolbarsPopup = false;
            this.barMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.barStatus});
            this.barMain.DockControls.Add(this.barDockControlTop);
            this.barMain.DockControls.Add(this.barDockControlBottom);
            this.barMain.DockControls.Add(this.barDockControlLeft);
            this.barMain.DockControls.Add(this.barDockControlRight);
            this.barMain.Form = this;
            this.barMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnSave,
            this.btnExport,
            this.btnCommit,
            this.cboFields,
            this.txtFilter,
            this.btnAppend,
            this.cboFilter,
            this.btnAutoMatch,
            this.chkAutoFilter,
            this.btnRefresh,
            this.btnRelation,
            this.btnLocate,
            this.btnDelRelation,
            this.btnProperties,
            this.btnCustomSetting,
            this.btnExamine,
            this.chkAudit,
            this.barCreateDataCompare,
            this.barCreateCustomCompare,
            this.DesRelation,
            this.DesDelRelation,
            this.DesLocate,
            this.SrcRelation,
            this.SrcDelRelation,
            this.SrcLocate,
            this.barBtnNewProject,
            this.barBtnNewSubject,
            this.barNewProjectSubject,
            this.RelationChild,
            this.DelRelationChild,
            this.btnOpenExamine});
            this.barMain.MaxItemId = 64;
            this.barMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rcboFields,
            this.rcboFilter,
            this.rchkAutoFilter,
            this.rtxtFilter,
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox1,
            this.rchkAudit});
            this.barMain.StatusBar = this.barStatus;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefresh, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNew, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpen, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnProperties, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCommit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAutoMatch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCustomSetting, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpenExamine, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExamine, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "操作";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "刷新";
            this.btnRefresh.Glyph = Properties.Resources.Refresh1;
            this.btnRefresh.Id = 17;
            this.btnRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.btnRefresh.Name = "btnRefresh";
            toolTipTitleItem1.Text = "刷新 Ctrl+F";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "刷新对比数据";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnRefresh.SuperTip = superToolTip1;
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnNew
            // 
            this.btnNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnNew.Caption = "新建";
            this.btnNew.DropDownControl = this.popMCreate;
            this.btnNew.Glyph = Properties.Resources.Add;
            this.btnNew.Id = 0;
            this.btnNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.btnNew.Name = "btnNew";
            toolTipTitleItem2.Text = "新建 Ctrl+A";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "新建数据对比";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnNew.SuperTip = superToolTip2;
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // popMCreate
            // 
            this.popMCreate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewSubject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewProjectSubject, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewProject)});
            this.popMCreate.Manager = this.barMain;
            this.popMCreate.Name = "popMCreate";
            // 
            // barBtnNewSubject
            // 
            this.barBtnNewSubject.Caption = "新建预算科目与会计科目关联";
            this.barBtnNewSubject.Id = 53;
            this.barBtnNewSubject.Name = "barBtnNewSubject";
            this.barBtnNewSubject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewSubject_ItemClick);
            // 
            // barNewProjectSubject
            // 
            this.barNewProjectSubject.Caption = "新建预算项目与会计科目关联";
            this.barNewProjectSubject.Id = 55;
            this.barNewProjectSubject.Name = "barNewProjectSubject";
            this.barNewProjectSubject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNewProjectSubject_ItemClick);
            // 
            // barBtnNewProject
            // 
            this.barBtnNewProject.Caption = "新建预算项目与会计辅助核算项目关联";
            this.barBtnNewProject.Id = 54;
            this.barBtnNewProject.Name = "barBtnNewProject";
            this.barBtnNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewProject_ItemClick);
            // 
            // btnOpen
            // 
            this.btnOpen.Caption = "打开";
            this.btnOpen.Glyph = ((System.Drawing.Image)(resources.GetObject("btnOpen.Glyph")));
            this.btnOpen.Id = 1;
            this.btnOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnOpen.Name = "btnOpen";
            toolTipTitleItem3.Text = "打开 Ctrl+O";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "打开数据比较文件 ";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnOpen.SuperTip = superToolTip3;
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // btnSave
            // 
            this.btnSave.Caption = "保存";
            this.btnSave.Enabled = false;
            this.btnSave.Glyph = Properties.Resources.Save;
            this.btnSave.Id = 2;
            this.btnSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnSave.Name = "btnSave";
            toolTipTitleItem4.Text = "保存 Ctrl+S";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "保存数据对比文件";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnSave.SuperTip = superToolTip4;
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnProperties
            // 
            this.btnProperties.Caption = "属性";
            this.btnProperties.Enabled = false;
            this.btnProperties.Glyph = Properties.Resources._02_48_;
            this.btnProperties.Id = 38;
            this.btnProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M));
            this.btnProperties.Name = "btnProperties";
            toolTipTitleItem5.Text = "属性 Ctrl+M";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "查看属性值";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnProperties.SuperTip = superToolTip5;
            this.btnProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProperties_ItemClick);
            // 
            // btnCommit
            // 
            this.btnCommit.Caption = "提交";
            this.btnCommit.Enabled = false;
            this.btnCommit.Glyph = Properties.Resources.Table;
            this.btnCommit.Id = 4;
            this.btnCommit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnCommit.Name = "btnCommit";
            toolTipTitleItem6.Text = "提交 Ctrl+C";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "提交文件进行审核";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnCommit.SuperTip = superToolTip6;
            this.btnCommit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCommit_ItemClick);
            // 
            // btnAutoMatch
            // 
            this.btnAutoMatch.Caption = "自动匹配";
            this.btnAutoMatch.Enabled = false;
            this.btnAutoMatch.Id = 13;
            this.btnAutoMatch.Name = "btnAutoMatch";
            toolTipTitleItem7.Text = "自动匹配";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "自动匹配数据";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnAutoMatch.SuperTip = superToolTip7;
            this.btnAutoMatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoMatch_ItemClick);
            // 
            // btnCustomSetting
            // 
            this.btnCustomSetting.Caption = "自定义";
            this.btnCustomSetting.Enabled = false;
            this.btnCustomSetting.Glyph = Properties.Resources.Edit;
            this.btnCustomSetting.Id = 41;
            this.btnCustomSetting.Name = "btnCustomSetting";
            toolTipTitleItem8.Text = "自定义";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "自定义匹配结果设置";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnCustomSetting.SuperTip = superToolTip8;
            this.btnCustomSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomSetting_ItemClick);
            // 
            // btnOpenExamine
            // 
            this.btnOpenExamine.Caption = "打开审核";
            this.btnOpenExamine.Glyph = ((System.Drawing.Image)(resources.GetObject("btnOpenExamine.Glyph")));
            this.btnOpenExamine.Id = 63;
            this.btnOpenExamine.Name = "btnOpenExamine";
            this.btnOpenExamine.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnOpenExamine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenExamine_ItemClick);
            // 
            // btnExamine
            // 
            this.btnExamine.Caption = "审核";
            this.btnExamine.Enabled = false;
            this.btnExamine.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExamine.Glyph")));
            this.btnExamine.Id = 42;
            this.btnExamine.Name = "btnExamine";
            this.btnExamine.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExamine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExamine_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.chkAutoFilter, "", false, true, true, 20, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.cboFields, "", false, true, true, 184, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.txtFilter, "", false, true, true, 207, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cboFilter, "", true, true, true, 176),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width))), this.chkAudit, "", false, true, true, 20, null, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "过滤";
            // 
            // chkAutoFilter
            // 
            this.chkAutoFilter.Caption = "自动过滤";
            this.chkAutoFilter.Edit = this.rchkAutoFilter;
            this.chkAutoFilter.EditValue = false;
            this.chkAutoFilter.Id = 16;
            this.chkAutoFilter.Name = "chkAutoFilter";
            // 
            // rchkAutoFilter
            // 
            this.rchkAutoFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rchkAutoFilter.Appearance.Options.UseBackColor = true;
            this.rchkAutoFilter.AutoHeight = false;
            this.rchkAutoFilter.Name = "rchkAutoFilter";
            this.rchkAutoFilter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rchkAutoFilter_EditValueChanging);
            // 
            // cboFields
            // 
            this.cboFields.Caption = "过滤";
            this.cboFields.Edit = this.rcboFields;
            this.cboFields.EditValue = "";
            this.cboFields.Id = 6;
            this.cboFields.Name = "cboFields";
            // 
            // rcboFields
            // 
            this.rcboFields.AutoHeight = false;
            this.rcboFields.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcboFields.Name = "rcboFields";
            this.rcboFields.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // txtFilter
            // 
            this.txtFilter.Caption = "包含";
            this.txtFilter.Edit = this.rtxtFilter;
            this.txtFilter.EditValue = "";
            this.txtFilter.Id = 8;
            this.txtFilter.Name = "txtFilter";
            // 
            // rtxtFilter
            // 
            this.rtxtFilter.AutoHeight = false;
            this.rtxtFilter.Name = "rtxtFilter";
            this.rtxtFilter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rtxtFilter_EditValueChanging);
            // 
            // cboFilter
            // 
            this.cboFilter.Caption = "显示全部数据";
            this.cboFilter.Edit = this.rcboFilter;
            this.cboFilter.EditValue = "显示全部数据";
            this.cboFilter.Id = 12;
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.EditValueChanged += new System.EventHandler(this.cboFilter_EditValueChanged);
            // 
            // rcboFilter
            // 
            this.rcboFilter.AutoHeight = false;
            this.rcboFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcboFilter.Items.AddRange(new object[] {
            "显示全部数据",
            "只显示匹配后的数据",
            "只显示未匹配的数据",
            "只显示自动匹配的数据",
            "只显示手动匹配的数据",
            "只显示多匹配的数据"});
            this.rcboFilter.Name = "rcboFilter";
            this.rcboFilter.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // chkAudit
            // 
            this.chkAudit.Caption = "审阅模式";
            this.chkAudit.Edit = this.rchkAudit;
            this.chkAudit.EditValue = false;
            this.chkAudit.Id = 44;
            this.chkAudit.Name = "chkAudit";
            // 
            // rchkAudit
            // 
            this.rchkAudit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rchkAudit.Appearance.Options.UseBackColor = true;
            this.rchkAudit.AutoHeight = false;
            this.rchkAudit.Name = "rchkAudit";
            this.rchkAudit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rchkAudit_EditValueChanging);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.DrawSizeGrip = true;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "状态栏";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "导出";
            this.btnExport.Enabled = false;
            this.btnExport.Id = 3;
            this.btnExport.Name = "btnExport";
            // 
            // btnAppend
            // 
            this.btnAppend.Caption = "追加数据";
            this.btnAppend.Id = 10;
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnRelation
            // 
            this.btnRelation.Caption = "关联";
            this.btnRelation.Id = 18;
            this.btnRelation.Name = "btnRelation";
            // 
            // btnLocate
            // 
            this.btnLocate.Caption = "定位";
            this.btnLocate.Id = 19;
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLocate_ItemClick);
            // 
            // btnDelRelation
            // 
            this.btnDelRelation.Caption = "取消关联";
            this.btnDelRelation.Id = 20;
            this.btnDelRelation.Name = "btnDelRelation";
            // 
            // barCreateDataCompare
            // 
            this.barCreateDataCompare.Caption = "新建数据比较";
            this.barCreateDataCompare.Id = 45;
            this.barCreateDataCompare.Name = "barCreateDataCompare";
            // 
            // barCreateCustomCompare
            // 
            this.barCreateCustomCompare.Caption = "新建自定义数据比较";
            this.barCreateCustomCompare.Id = 46;
            this.barCreateCustomCompare.Name = "barCreateCustomCompare";
            // 
            // DesRelation
            // 
            this.DesRelation.Caption = "关联";
            this.DesRelation.Id = 47;
            this.DesRelation.Name = "DesRelation";
            this.DesRelation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Relation_ItemClick);
            // 
            // DesDelRelation
            // 
            this.DesDelRelation.Caption = "取消关联";
            this.DesDelRelation.Id = 48;
            this.DesDelRelation.Name = "DesDelRelation";
            this.DesDelRelation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DesDelRelation_ItemClick);
            // 
            // DesLocate
            // 
            this.DesLocate.Caption = "定位";
            this.DesLocate.Id = 49;
            this.DesLocate.Name = "DesLocate";
            this.DesLocate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DesLocate_ItemClick);
            // 
            // SrcRelation
            // 
            this.SrcRelation.Caption = "关联";
            this.SrcRelation.Id = 50;
            this.SrcRelation.Name = "SrcRelation";
            this.SrcRelation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Relation_ItemClick);
            // 
            // SrcDelRelation
            // 
            this.SrcDelRelation.Caption = "取消关联";
            this.SrcDelRelation.Id = 51;
            this.SrcDelRelation.Name = "SrcDelRelation";
            this.SrcDelRelation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SrcDelRelation_ItemClick);
            // 
            // SrcLocate
            // 
            this.SrcLocate.Caption = "定位";
            this.SrcLocate.Id = 52;
            this.SrcLocate.Name = "SrcLocate";
            this.SrcLocate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SrcLocate_ItemClick);
            // 
            // RelationChild
            // 
            this.RelationChild.Caption = "关联下级科目";
            this.RelationChild.Id = 61;
            this.RelationChild.Name = "RelationChild";
            this.RelationChild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RelationChild_ItemClick);
            // 
            // DelRelationChild
            // 
            this.DelRelationChild.Caption = "取消关联下级科目";
            this.DelRelationChild.Id = 62;
            this.DelRelationChild.Name = "DelRelationChild";
            this.DelRelationChild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DelRelationChild_ItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // grdSrc
            // 
            this.grdSrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSrc.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdSrc.EmbeddedNavigator.Name = "";
            this.grdSrc.EmbeddedNavigator.TextStringFormat = "当前 {0} 共 {1}";
            gridLevelNode1.RelationName = "Level1";
            this.grdSrc.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdSrc.Location = new System.Drawing.Point(0, 0);
            this.grdSrc.MainView = this.grvSrc;
            this.grdSrc.Name = "grdSrc";
            this.grdSrc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.grdSrc.Size = new System.Drawing.Size(449, 311);
            this.grdSrc.TabIndex = 0;
            this.grdSrc.UseEmbeddedNavigator = true;
            this.grdSrc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSrc});
            this.grdSrc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdSrc_MouseDoubleClick);
            this.grdSrc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdSrc_MouseDown);
            // 
            // grvSrc
            // 
            this.grvSrc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvSrc.GridControl = this.grdSrc;
            this.grvSrc.Name = "grvSrc";
            this.grvSrc.OptionsBehavior.Editable = false;
            this.grvSrc.OptionsSelection.MultiSelect = true;
            this.grvSrc.OptionsView.ColumnAutoWidth = false;
            this.grvSrc.OptionsView.ShowGroupPanel = false;
            this.grvSrc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvSrc_FocusedRowChanged);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // grdDes
            // 
            this.grdDes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDes.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdDes.EmbeddedNavigator.Name = "";
            this.grdDes.EmbeddedNavigator.TextStringFormat = "当前 {0} 共 {1}";
            gridLevelNode2.RelationName = "Level1";
            this.grdDes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.grdDes.Location = new System.Drawing.Point(0, 0);
            this.grdDes.MainView = this.grvDes;
            this.grdDes.Name = "grdDes";
            this.grdDes.Size = new System.Drawing.Size(448, 311);
            this.grdDes.TabIndex = 1;
            this.grdDes.UseEmbeddedNavigator = true;
            this.grdDes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDes});
            // 
            // grvDes
            // 
            this.grvDes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDes.GridControl = this.grdDes;
            this.grvDes.IndicatorWidth = 55;
            this.grvDes.Name = "grvDes";
            this.grvDes.OptionsBehavior.Editable = false;
            this.grvDes.OptionsCustomization.AllowGroup = false;
            this.grvDes.OptionsFilter.AllowMRUFilterList = false;
            this.grvDes.OptionsSelection.MultiSelect = true;
            this.grvDes.OptionsView.ColumnAutoWidth = false;
            this.grvDes.OptionsView.ShowGroupPanel = false;
            this.grvDes.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grvSrc_CustomDrawRowIndicator);
            // 
            // tbSrc
            // 
            this.tbSrc.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbSrc.Location = new System.Drawing.Point(0, 53);
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.SelectedTabPage = this.tpSrc;
            this.tbSrc.Size = new System.Drawing.Size(458, 343);
            this.tbSrc.TabIndex = 5;
            this.tbSrc.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpSrc});
            this.tbSrc.Text = "xtraTabControl1";
            // 
            // tpSrc
            // 
            this.tpSrc.Controls.Add(this.grdSrc);
            this.tpSrc.Name = "tpSrc";
            this.tpSrc.Size = new System.Drawing.Size(449, 311);
            this.tpSrc.Text = "源表";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(458, 53);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(6, 343);
            this.splitterControl1.TabIndex = 6;
            this.splitterControl1.TabStop = false;
            // 
            // tbDes
            // 
            this.tbDes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDes.Location = new System.Drawing.Point(464, 53);
            this.tbDes.Name = "tbDes";
            this.tbDes.SelectedTabPage = this.tpDes;
            this.tbDes.Size = new System.Drawing.Size(457, 343);
            this.tbDes.TabIndex = 7;
            this.tbDes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpDes});
            this.tbDes.Text = "xtraTabControl2";
            // 
            // tpDes
            // 
            this.tpDes.Controls.Add(this.grdDes);
            this.tpDes.Name = "tpDes";
            this.tpDes.Size = new System.Drawing.Size(448, 311);
            this.tpDes.Text = "目标表";
            // 
            // saveDlg
            // 
            this.saveDlg.Filter = "数据比较工程（*.dcc）|*.dcc|全部文件（*.*）|*.*";
            this.saveDlg.Title = "保存数据比较工程";
            // 
            // openDlg
            // 
            this.openDlg.Filter = "数据比较工程（*.dcc）|*.dcc|全部文件（*.*）|*.*";
            this.openDlg.Title = "打开数据比较工程";
            // 
            // popupMenuDes
            // 
            this.popupMenuDes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.DesRelation),
            new DevExpress.XtraBars.LinkPersistInfo(this.DesDelRelation),
            new DevExpress.XtraBars.LinkPersistInfo(this.RelationChild, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.DelRelationChild),
            new DevExpress.XtraBars.LinkPersistInfo(this.DesLocate, true)});
            this.popupMenuDes.Manager = this.barMain;
            this.popupMenuDes.Name = "popupMenuDes";
            this.popupMenuDes.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuDes_BeforePopup);
            // 
            // popupMenuSrc
            // 
            this.popupMenuSrc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SrcRelation),
            new DevExpress.XtraBars.LinkPersistInfo(this.SrcDelRelation),
            new DevExpress.XtraBars.LinkPersistInfo(this.SrcLocate, true)});
            this.popupMenuSrc.Manager = this.barMain;
            this.popupMenuSrc.Name = "popupMenuSrc";
            this.popupMenuSrc.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSrc_BeforePopup);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Red;
            this.imageList.Images.SetKeyName(0, "Checked.png");
            this.imageList.Images.SetKeyName(1, "UnChecked.png");
            // 
            // FrmDataCompareDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 418);
            this.Controls.Add(this.tbDes);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmDataCompareDisplay";
            this.Text = "预算项目与会计辅助核算项目关联";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDataCompareDisplay_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmDataCompareDisplay_Paint);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.tbSrc, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.splitterControl1, 0);
            this.Controls.SetChildIndex(this.tbDes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popMCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAutoFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcboFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcboFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrc)).EndInit();
            this.tbSrc.ResumeLayout(false);
            this.tpSrc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbDes)).EndInit();
            this.tbDes.ResumeLayout(false);
            this.tpDes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSrc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns every toolbar, menu item and repository editor on the form, and SetPopupMenu hands
        /// it to the target display control for its context menu.
        /// </summary>
        private BarManager barMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar1;
        private BarButtonItem btnNew;
        private BarButtonItem btnOpen;
        private BarButtonItem btnSave;
        private BarButtonItem btnCommit;
        private BarButtonItem btnExport;
        private Bar bar2;
        private DevExpress.XtraGrid.GridControl grdSrc;
        private DevExpress.XtraGrid.GridControl grdDes;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDes;
        private BarEditItem cboFields;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcboFields;
        private BarEditItem txtFilter;
        private BarButtonItem btnAppend;
        private BarEditItem cboFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcboFilter;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private XtraTabControl tbSrc;
        private XtraTabPage tpSrc;
        private XtraTabControl tbDes;
        private XtraTabPage tpDes;
        private BarButtonItem btnAutoMatch;
        /// <summary>
        /// Its EditValue is always unboxed as bool by the filter code; the designer and the Load
        /// event both start it at false.
        /// </summary>
        private BarEditItem chkAutoFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchkAutoFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rtxtFilter;
        private SaveFileDialog saveDlg;
        private OpenFileDialog openDlg;
        private BarButtonItem btnRefresh;
        private BarButtonItem btnRelation;
        private BarButtonItem btnLocate;
        private BarButtonItem btnDelRelation;
        /// <summary>
        /// Keyword bar rebuilt by AddKeyWordToToolbar; link 0 is the label and the keyword check
        /// items follow it.
        /// </summary>
        private Bar barStatus;
        private BarButtonItem btnProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private BarButtonItem btnCustomSetting;
        private BarButtonItem btnExamine;
        private BarEditItem chkAudit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchkAudit;
        private BarButtonItem barCreateDataCompare;
        private BarButtonItem barCreateCustomCompare;
        /// <summary>
        /// Source-side grid view whose layout is saved and restored, coloured by match status and
        /// used for every source-row selection.
        /// </summary>
        private GridView grvSrc;
        private PopupMenu popupMenuDes;
        private PopupMenu popupMenuSrc;
        private BarButtonItem DesRelation;
        private BarButtonItem DesDelRelation;
        private BarButtonItem DesLocate;
        private BarButtonItem SrcRelation;
        private BarButtonItem SrcDelRelation;
        private BarButtonItem SrcLocate;
        private BarButtonItem barBtnNewProject;
        private BarButtonItem barBtnNewSubject;
        private PopupMenu popMCreate;
        private BarButtonItem barNewProjectSubject;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private BarButtonItem RelationChild;
        private BarButtonItem DelRelationChild;
        private BarButtonItem btnOpenExamine;
    }


}
