/*
 * Asks for a title, then serializes the comparison DataSet with its schema and inserts it as a new
 * review record through the data compare service. btnOK_Click rejects a blank title, runs Submit,
 * and closes with OK only when no exception was thrown; on failure it logs, shows the message and
 * keeps the dialog open for another try.
 */
#region Using

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.AccessControl;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Plover.Forms.UIBase;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Protocol;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIForm
{
    /// <summary>
    /// 把当前数据对比提交审核：以输入的标题保存为一条新的审核记录。
    /// </summary>
    public partial class FrmSubmit : BaseDialog
    {
        #region Instance Fields

        private readonly DataCompareObject dataCompare;
        private IOperations operationHandler;

        #endregion

        #region Constructors

        /// <summary>
        /// The comparison is kept for Submit, which reads its Data when OK is pressed, not now.
        /// </summary>
        public FrmSubmit(DataCompareObject dataCompare)
        {
            InitializeComponent();
            this.dataCompare = dataCompare;
        }

        #endregion

        #region Instance Properties

        public IOperations OperationHandler
        {
            get { return operationHandler; }
            set { operationHandler = value; }
        }

        /// <summary>
        /// 提交的标题。
        /// </summary>
        public string SubmitTitle
        {
            // Trimmed, so a title of only spaces counts as empty in btnOK_Click.
            get { return txtTitle.Text.Trim(); }
            set { txtTitle.Text = value; }
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// 数据对比连同架构写成 XML，作为审核记录的内容。
        /// </summary>
        private void Submit()
        {
            byte[] body;
            using (MemoryStream stream = new MemoryStream())
            {
                // WriteSchema stores column types with the data so the body can be read back as a
                // typed DataSet.
                dataCompare.Data.WriteXml(stream, XmlWriteMode.WriteSchema);
                body = stream.ToArray();
            }

            IDataCompareService service = (IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>();
            // 1=2 is never true, so no existing records are requested; Tables[0] only supplies the
            // columns for NewRow.
            DataSet ds = service.GetBudgetRelationExamineData("where 1=2");
            DataRow row = ds.Tables[0].NewRow();
            // A fresh GUID per call, so each successful submit adds a new record and never updates
            // an earlier one.
            row["ID"] = Guid.NewGuid().ToString();
            row["SubmitTitle"] = SubmitTitle;
            row["SubmitBody"] = body;
            row["Submitter"] = ApplicationData.UserProvider.CurrentUser.UserName;
            row["SubmitTime"] = DateTime.Now;
            // New records start with status 0 and an empty Suggestion.
            row["Suggestion"] = string.Empty;
            row["ExamineStatus"] = 0;
            ds.Tables[0].Rows.Add(row);
            service.UpdateBudgetRelationExamineData(ds);
        }

        #endregion

        #region Event Handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SubmitTitle.Length == 0)
            {
                SysMessageBox.ShowInformation("请输入标题。");
                txtTitle.Focus();
                return;
            }
            try
            {
                Submit();
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("提交数据对比出错", ex));
                SysMessageBox.ShowError(string.Format("提交失败，详细信息为：{0}", ex.Message));
                return;
            }
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
