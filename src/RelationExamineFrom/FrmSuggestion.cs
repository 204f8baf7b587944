/*
 * Records an examiner's verdict on a submitted relation result and, when the result is approved,
 * stores its matched rows in an output table. ShowDialog rejects an empty id, sets CompareObject
 * and calls LoadInfo. LoadInfo loads the examine record into dsInfos and puts the earlier
 * suggestions into the read-only history box. On OK, btnOK_Click builds the new suggestion text,
 * writes it with the status into the loaded record and saves it. If approved, it creates the
 * output table when it is absent and uploads a copy of the matched data. The static IsChecked flag
 * is shared by all instances and reports whether the last submission was an approval.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Forms.MessageBox;
using System.Data;
using ZENROVIA.Plover.AccessControl;
using ZENROVIA.Plover.Protocol;
using System.Text;
using ZENROVIA.Audit.DataCompare.DataAccess;

namespace ZENROVIA.Audit.DataCompare.RelationExamineFrom
{
	/// <summary>
	/// FrmSuggestion 的摘要说明。
	/// </summary>
	public class FrmSuggestion : ZENROVIA.Plover.Forms.UIBase.BaseDialog
	{
        /// <summary>
        /// 是否提交过
        /// </summary>
        private static bool m_isChecked = false;
        /// <summary>
        /// 是否提交过
        /// </summary>
        public static bool IsChecked
        {
            get { return m_isChecked; }
            set { m_isChecked = value; }
        }
        /// <summary>
        /// Set by ShowDialog before LoadInfo runs. GetDefaultTableName, GetCreateString and the
        /// approval insert all read it.
        /// </summary>
        private DataCompareObject m_compareObject;
        private DataCompareObject CompareObject
        {
            get { return m_compareObject; }
            set { m_compareObject = value; }
        }
        /// <summary>
        /// Holds the examine record that LoadInfo fetched by ID. btnOK_Click edits its first row
        /// and sends the whole set back to the service.
        /// </summary>
        DataSet dsInfos;

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.MemoEdit edtHistorySuggestion;
        private DevExpress.XtraEditors.CheckEdit cbPassed;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.MemoEdit edtSuggestion;
        string m_fileID = "";
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSuggestion()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Focus starts in the new-suggestion box rather than in the read-only history box
            // above it.
            this.ActiveControl = this.edtSuggestion;
        }

        /// <summary>
        /// 获取当前用户的名字
        /// </summary>
        /// <returns></returns>
        private string GetCurrentPersonName()
        {
            return ApplicationData.UserProvider.CurrentUser.UserName;
        }

        /// <summary>
        /// 一次性数据比对核对数据输出的表名。
        /// </summary>
        /// <returns></returns>
        private string GetDefaultTableName()
        {
            // A null or empty configured name falls back to the fixed default, so callers always
            // get a non-empty table name.
            string tableName = m_compareObject.Data.Variable[DataCompareObject.SaveTableName];
            if (string.IsNullOrEmpty(tableName) == true)
            {
                tableName = "对照表_预算项目与会计核算";
            }

            return tableName;
        }

        /// <summary>
        /// 获得一次性远程数据比对创建匹配表的创建语句。
        /// </summary>
        /// <param name="compareObject"></param>
        /// <returns></returns>
        private string GetCreateString(DataCompareObject compareObject)
        {
            // Each schema result is searched for rows with column_name, data_type,
            // numeric_precision, numeric_scale and character_maximum_length. An empty result is
            // treated as a missing table, and the NullReferenceException thrown here is the one
            // btnOK_Click catches to show its message.
            DataTable srcDt = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).GetTableSchema(compareObject.Data.DataContextObject.SrcTableName).Tables[0];
            DataTable desDt = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).GetTableSchema(compareObject.Data.DataContextObject.DesTableName).Tables[0];
            if (srcDt.Rows.Count == 0 || desDt.Rows.Count == 0)
                throw new NullReferenceException("业务表不存在或被删除。");

            StringBuilder builder = new StringBuilder();
            StringBuilder pkDefine = new StringBuilder();

            string tableName = GetDefaultTableName();

            // For example, one source key of varchar length 20 named SrcA and one destination key
            // of decimal(18,2) named DesB give "create table T(SrcA varchar(20),DesB
            // decimal(18,2),<match status column> int,primary key(SrcA,DesB))".
            builder.Append("create table " + tableName);
            builder.Append("(");

            DataRow[] rows;
            string typeString;
            string lengthString;

            //添加源表定义
            foreach (DataCompareDataSet.PrimaryKeySrcRow row in compareObject.Data.PrimaryKeySrc.Rows)
            {
                // The column must exist in the source schema; a missing one is reported the same way
                // as a missing business table.
                rows = srcDt.Select("column_name='" + row.ColumnName + "'");
                if (rows.Length == 0)
                    throw new NullReferenceException("业务表中不存在列" + row.ColumnName + "。");
                typeString = rows[0]["data_type"].ToString();
                // Decimal columns get "(precision,scale)". Other types get "(length)" only when
                // the length is non-null and zero or more, so int gets no suffix and a negative
                // length also gets none.
                if (typeString == "decimal")
                {
                    lengthString = "(" + rows[0]["numeric_precision"].ToString() + "," + rows[0]["numeric_scale"].ToString() + ")";
                }
                else
                {
                    lengthString = (rows[0]["character_maximum_length"] != DBNull.Value
                        && (int)rows[0]["character_maximum_length"] >= 0) ?
                        "(" + rows[0]["character_maximum_length"].ToString() + ")" : "";
                }
                builder.Append(row.ColumnNickName + " " + typeString + lengthString + ",");
                // Each source key name ends with a comma because the destination key names are
                // always appended after it in the same key list.
                pkDefine.Append(row.ColumnNickName + ",");
            }

            //添加目标表定义
            foreach (DataCompareDataSet.PrimaryKeyDesRow row in compareObject.Data.PrimaryKeyDes.Rows)
            {
                rows = desDt.Select("column_name='" + row.ColumnName + "'");
                if (rows.Length == 0)
                    throw new NullReferenceException("业务表中不存在列" + row.ColumnName + "。");
                typeString = rows[0]["data_type"].ToString();
                if (typeString == "decimal")
                {
                    lengthString = "(" + rows[0]["numeric_precision"].ToString() + "," + rows[0]["numeric_scale"].ToString() + ")";
                }
                else
                {
                    lengthString = (rows[0]["character_maximum_length"] != DBNull.Value
                        && (int)rows[0]["character_maximum_length"] >= 0) ?
                        "(" + rows[0]["character_maximum_length"].ToString() + ")" : "";
                }
                builder.Append(row.ColumnNickName + " " + typeString + lengthString + ",");
                pkDefine.Append(row.ColumnNickName);
                // The comma goes only between destination keys, so the key list has no trailing
                // comma after the last one. The position is found with IndexOf on the row.
                if (compareObject.Data.PrimaryKeyDes.Rows.IndexOf(row) !=
                    compareObject.Data.PrimaryKeyDes.Rows.Count - 1)
                {
                    pkDefine.Append(",");
                }
            }

            //添加匹配方式字段定义
            builder.Append(DataCompareObject.MatchStatusColumnName + " int,");

            //添加主键定义
            builder.Append("primary key(" + pkDefine.ToString() + "))");

            return builder.ToString();
        }

        #region 窗口加载
        /// <summary>
        /// 加载审核信息
        /// </summary>
        private void LoadInfo(string id)
        {
            // Single quotes in the ID are doubled before the ID is placed in the where clause.
            m_fileID = id;
            dsInfos = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).
                GetBudgetRelationExamineData("where ID='" + m_fileID.Replace("'", "''") + "'");
            // The history text is the first cell of the first row, so this expects the service to
            // return at least one row for the ID.
            this.edtHistorySuggestion.Text = ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).
                GetSuggestionOfBRE(m_fileID).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="compareObject"></param>
        /// <returns></returns>
        public static DialogResult ShowDialog(string id, DataCompareObject compareObject)
        {
            // A null or empty id shows a notice and returns Cancel without creating the form.
            if (string.IsNullOrEmpty(id))
            {
                SysMessageBox.ShowInformation("请先打开一个提交的关联结果然后才能进行审核。");
                return DialogResult.Cancel;
            }

            using (FrmSuggestion frm = new FrmSuggestion())
            {
                // CompareObject must be assigned before LoadInfo and before the modal loop. The
                // using block disposes the form after ShowDialog returns.
                frm.CompareObject = compareObject;
                frm.LoadInfo(id);
                return frm.ShowDialog();
            }
        }
        #endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The log message format takes the outcome and a detail containing the submit title.
            string strInfo = "结果：{0}，详情：{1}";
            int iExamineStatus = -1;
            // The flag is reset for each submission and set to true only on the approved branch.
            m_isChecked = false;
            // For example, the text "ok", approved, by user "u" becomes "ok\r\n" plus the approval
            // marker, then "u  " and the long date. If earlier history exists, the history and a
            // separator line go in front of it.
            string strSuggestion = this.edtSuggestion.Text + "\r\n";
            if (cbPassed.Checked)
            { //审批通过
                iExamineStatus = 1;
                m_isChecked = true;
                strSuggestion += "\n\r\r          ----审批通过\r\n\r\r          ----";
            }
            else //审批未通过
                strSuggestion += "\n\r\r          ----审批未通过\r\n\r\r          ----";
            strSuggestion += this.GetCurrentPersonName() + "  " + DateTime.Now.ToLongDateString();
            if (!string.IsNullOrEmpty(this.edtHistorySuggestion.Text))
                strSuggestion = this.edtHistorySuggestion.Text + "\r\n\r\n============================================\r\n\r\n" + strSuggestion;
            // A missing current user gives an empty user ID for the log entries.
            string userID = ApplicationData.UserProvider.CurrentUser == null ?
                string.Empty : ApplicationData.UserProvider.CurrentUser.UserId;
            string submitTitle = string.Empty;
            // The record is edited and saved only when LoadInfo found a row. Without one, the
            // approval insert below still runs.
            if (dsInfos.Tables[0] != null &&
                dsInfos.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Only the first row of the loaded set is changed. The save call sends the
                    // whole DataSet.
                    dsInfos.Tables[0].Rows[0]["Suggestion"] = strSuggestion;
                    dsInfos.Tables[0].Rows[0]["ExamineStatus"] = iExamineStatus;
                    submitTitle = dsInfos.Tables[0].Rows[0]["SubmitTitle"].ToString();
                    ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).
                        UpdateBudgetRelationExamineData(dsInfos);
                    LogRecorder.WriteInfo(new LogMessage(userID, string.Empty,
                        String.Format(strInfo, "审核成功", "审核" + submitTitle), "审核", "预算数据与会计数据关联"));
                }
                catch
                {
                    SysMessageBox.ShowInformation("信息保存失败！");
                    // A failed save closes the dialog with Cancel, so the caller reports no verdict.
                    this.DialogResult = DialogResult.Cancel;
                    LogRecorder.WriteInfo(new LogMessage(userID, string.Empty,
                        String.Format(strInfo, "审核失败", "审核" + submitTitle), "审核", "预算数据与会计数据关联"));
                    return;
                }
            }

            //若通过，则自动将数据添加到数据表
            if (cbPassed.Checked)
            {
                //获取对照表的表名。
                string tableName = GetDefaultTableName();

                // The create statement is built and run only when the output table does not exist
                // yet.
                if (!((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).IsTableExist(tableName))
                {
                    try
                    {
                        string sql = this.GetCreateString(m_compareObject);
                        ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).CreateBTable(sql);
                    }
                    catch (NullReferenceException ex)
                    {
                        // A missing business table or key column aborts the insert and leaves the
                        // dialog open, although the approval has already been saved.
                        ZENROVIA.Plover.Forms.MessageBox.SysMessageBox.ShowError(ex.Message);
                        return;
                    }
                }

                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet, so a copy is added instead of the
                // table that already belongs to the compare data.
                ds.Tables.Add(m_compareObject.Data.MatchedDataTable.Copy());
                try
                {
                    ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).UpdateBTable(tableName, ds, false);
                }
                catch (Exception)
                {
                    DialogResult result = Plover.Forms.MessageBox.SysMessageBox.ShowQuestion("已经存在相同的记录，是否忽略存在的记录继续执行？");
                    if (result == DialogResult.Yes)
                    {
                        ((IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>()).UpdateBTable(tableName, ds, true);
                    }
                }
            }

            // The dialog also closes with OK when the user declines the duplicate retry.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the form closes only when btnOK_Click sets one.
        /// btnCancel carries Cancel and is the CancelButton, so Esc closes with Cancel, and Enter
        /// triggers btnOK_Click through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.edtHistorySuggestion = new DevExpress.XtraEditors.MemoEdit();
            this.cbPassed = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.edtSuggestion = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHistorySuggestion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPassed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSuggestion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(282, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // edtHistorySuggestion
            // 
            this.edtHistorySuggestion.Location = new System.Drawing.Point(12, 31);
            this.edtHistorySuggestion.Name = "edtHistorySuggestion";
            this.edtHistorySuggestion.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.edtHistorySuggestion.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtHistorySuggestion.Properties.Appearance.Options.UseBackColor = true;
            this.edtHistorySuggestion.Properties.Appearance.Options.UseFont = true;
            this.edtHistorySuggestion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edtHistorySuggestion.Properties.ReadOnly = true;
            this.edtHistorySuggestion.Size = new System.Drawing.Size(423, 91);
            this.edtHistorySuggestion.TabIndex = 0;
            // 
            // cbPassed
            // 
            this.cbPassed.Location = new System.Drawing.Point(71, 136);
            this.cbPassed.Name = "cbPassed";
            this.cbPassed.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPassed.Properties.Appearance.Options.UseFont = true;
            this.cbPassed.Properties.Caption = "审批通过";
            this.cbPassed.Size = new System.Drawing.Size(75, 19);
            this.cbPassed.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label2.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Appearance.Options.UseBackColor = true;
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Location = new System.Drawing.Point(12, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "审批意见";
            // 
            // label3
            // 
            this.label3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.label3.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Appearance.Options.UseBackColor = true;
            this.label3.Appearance.Options.UseFont = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "历史意见汇总";
            // 
            // edtSuggestion
            // 
            this.edtSuggestion.Location = new System.Drawing.Point(12, 162);
            this.edtSuggestion.Name = "edtSuggestion";
            this.edtSuggestion.Properties.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edtSuggestion.Properties.Appearance.Options.UseFont = true;
            this.edtSuggestion.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edtSuggestion.Size = new System.Drawing.Size(423, 94);
            this.edtSuggestion.TabIndex = 0;
            // 
            // FrmSuggestion
            // 
            this.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(451, 306);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPassed);
            this.Controls.Add(this.edtHistorySuggestion);
            this.Controls.Add(this.edtSuggestion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmSuggestion";
            this.Text = "审批意见";
            ((System.ComponentModel.ISupportInitialize)(this.edtHistorySuggestion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPassed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSuggestion.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
