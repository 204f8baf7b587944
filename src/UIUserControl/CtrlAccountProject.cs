#region Using

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Audit.DataCompare.DataAccess;
using ZENROVIA.Audit.DataCompare.WizardControl;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Protocol;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.UIUserControl
{
    /// <summary>
    /// 设置对比参数：预算年度和单位、会计年度和单位、账簿编号。既是新建向导的第一页，也是属性对话框的内容。
    /// </summary>
    public partial class CtrlAccountProject : CtrlDataCompareBase
    {
        #region Constants

        public const string AccountDepartValue = "AccountBudget.AccountDepartValue";
        public const string AccountYearValue = "AccountBudget.AccountYearValue";
        public const string AccountValue = "AccountBudget.AccountValue";
        public const string AccountName = "AccountBudget.AccountName";

        private const string BudgetYearValue = "AccountBudget.BudgetYearValue";
        private const string BudgetDepartName = "AccountBudget.BudgetDepartName";
        private const string AccountDepartName = "AccountBudget.AccountDepartName";

        #endregion

        #region Static Fields

        private static string compareType;

        #endregion

        #region Instance Fields

        private IOperations operationHandler;

        #endregion

        #region Constructors

        private CtrlAccountProject(DataCompareObject dataCompare, bool isNew)
            : base(dataCompare)
        {
            InitializeComponent();
            IsFirstPage = true;
            IsLastPage = false;
            ShowTitle = true;
            Title = "设置对比参数";
            SubTitle = "请输入预算数据和会计数据的年度、单位及账簿编号。";
            Next = new CtrlFinish(dataCompare);
            ShowValues(isNew);
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// 新建时加载的模板类型（Account、Subject、ProjectSubject），须在 GetInstance 之前设置。
        /// </summary>
        public static string CompareType
        {
            get { return compareType; }
            set { compareType = value; }
        }

        #endregion

        #region Instance Properties

        public IOperations OperationHandler
        {
            get { return operationHandler; }
            set { operationHandler = value; }
        }

        #endregion

        #region Static Methods

        public static CtrlAccountProject GetInstance(DataCompareObject dataCompare, bool isNew)
        {
            return new CtrlAccountProject(dataCompare, isNew);
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// 不是新建的数据对比时参数只能查看。
        /// </summary>
        public void InitControlStatue(bool isNew)
        {
            foreach (TextBox textBox in RequiredTextBoxes())
            {
                textBox.ReadOnly = !isNew;
            }
        }

        /// <summary>
        /// 每个参数都必须填写；第一个为空的参数给出提示并获得焦点。
        /// </summary>
        /// <param name="checkType">调用方的检查类别，各类别的检查相同。</param>
        public bool CheckData(int checkType)
        {
            foreach (TextBox textBox in RequiredTextBoxes())
            {
                if (textBox.Text.Trim().Length == 0)
                {
                    SysMessageBox.ShowInformation(string.Format("请输入{0}。", textBox.Tag));
                    textBox.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 新建的数据对比先加载模板，再写入参数，并按会计年度、单位和账簿编号取得账簿名称。
        /// </summary>
        public override void SetDataCompareObject()
        {
            DataCompareDataSet data = DataCompare.Data;
            if (data.PrimaryKeySrc.Rows.Count == 0 && data.PrimaryKeyDes.Rows.Count == 0)
            {
                LoadTemplate(data);
                data.Variable[DataCompareObject.CompareType] = CompareType;
            }

            data.Variable[BudgetYearValue] = txtBudgetYear.Text.Trim();
            data.Variable[BudgetDepartName] = txtBudgetDepartName.Text.Trim();
            data.Variable[AccountYearValue] = txtAccountYear.Text.Trim();
            data.Variable[AccountDepartValue] = txtAccountDepartValue.Text.Trim();
            data.Variable[AccountDepartName] = txtAccountDepartName.Text.Trim();
            data.Variable[AccountValue] = txtAccountValue.Text.Trim();

            DataTable book = ServiceFactory.Instance.GetService<IBudgetCommonService>().GetBookMessageByNumber(
                data.Variable[AccountYearValue], data.Variable[AccountDepartValue], data.Variable[AccountValue]);
            data.Variable[AccountName] = (book != null && book.Rows.Count > 0)
                                             ? book.Rows[0]["会计电子账簿名称"].ToString()
                                             : string.Empty;
        }

        /// <summary>
        /// 模板的键、自动匹配规则和数据上下文整行复制；变量经索引器写入，已有的键不会重复。
        /// </summary>
        private void LoadTemplate(DataCompareDataSet data)
        {
            DataCompareDataSet template = new DataCompareDataSet();
            template.ReadXml(new StringReader(OperationHandler.GetTemplate(CompareType)));

            data.AutoMatch.Clear();
            data.DataContext.Clear();
            CopyRows(template.PrimaryKeySrc, data.PrimaryKeySrc);
            CopyRows(template.PrimaryKeyDes, data.PrimaryKeyDes);
            CopyRows(template.AutoMatch, data.AutoMatch);
            CopyRows(template.DataContext, data.DataContext);
            foreach (DataCompareDataSet.VariableRow row in template.Variable)
            {
                data.Variable[row.Name] = row.Value;
            }
        }

        private static void CopyRows(DataTable from, DataTable to)
        {
            foreach (DataRow row in from.Rows)
            {
                to.ImportRow(row);
            }
        }

        /// <summary>
        /// 显示数据对比中已有的参数；新建时年度默认为当前年度。
        /// </summary>
        private void ShowValues(bool isNew)
        {
            DataCompareDataSet.VariableDataTable variable = DataCompare.Data.Variable;
            txtBudgetYear.Text = variable[BudgetYearValue];
            txtBudgetDepartName.Text = variable[BudgetDepartName];
            txtAccountYear.Text = variable[AccountYearValue];
            txtAccountDepartValue.Text = variable[AccountDepartValue];
            txtAccountDepartName.Text = variable[AccountDepartName];
            txtAccountValue.Text = variable[AccountValue];
            if (isNew)
            {
                string year = DateTime.Now.Year.ToString();
                if (txtBudgetYear.Text.Length == 0) txtBudgetYear.Text = year;
                if (txtAccountYear.Text.Length == 0) txtAccountYear.Text = year;
            }
        }

        /// <summary>
        /// 必填的输入框，按界面顺序；Tag 是提示中使用的名称。
        /// </summary>
        private TextBox[] RequiredTextBoxes()
        {
            return new TextBox[]
                       {
                           txtBudgetYear, txtBudgetDepartName, txtAccountYear,
                           txtAccountDepartValue, txtAccountDepartName, txtAccountValue
                       };
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// 下一步前检查参数并写入数据对比；失败时留在本页。
        /// </summary>
        private void CtrlAccountProject_LeavePage(object sender, LeavePageCommonEventArgs e)
        {
            if (!CheckData(0))
            {
                e.Cancel = true;
                return;
            }
            try
            {
                SetDataCompareObject();
            }
            catch (Exception ex)
            {
                LogRecorder.WriteError(new LogMessage("设置数据对比参数出错", ex));
                SysMessageBox.ShowError(string.Format("设置数据对比参数出错，详细信息为：{0}", ex.Message));
                e.Cancel = true;
            }
        }

        #endregion
    }
}
