using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZENROVIA.Plover.Forms.UIBase;

namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 显示数据基类
    /// </summary>
    public class CtrlBaseDataDisplay : BaseUserControl
    {

        public CtrlBaseDataDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前总数据
        /// </summary>
        public DataCompareObject Data { get => data;
            set => data = value; }
        public virtual DataRow[] CheckList { get => checkList;
            set => checkList = value; }
        public virtual DataRow CurrentSrcRow { get => currentSrcRow;
            set => currentSrcRow = value; }
        public bool RefData { get => refData;
            set => refData = value; }
        public bool IsExamine { get => isExamine;
            set => isExamine = value; }

        /// <summary>
        /// 删除数据
        /// </summary>
        public virtual CtrlBaseDelData DelControl
        {
            get
            {
                return m_BaseDelData;
            }
        }
    
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="filter">过滤条件</param>
        public virtual void RefleshDataSource(string filter)
        {
        }

        public virtual void RefleshDataCompareControlSettings()
        { 
        }

        /// <summary>
        /// 全部选择
        /// </summary>
        public virtual void CheckAllItem()
        {
        }
        /// <summary>
        /// 全部不选择
        /// </summary>
        public virtual void DeselectAll()
        {
        }
        
        /// <summary>
        /// 刷新颜色
        /// </summary>
        protected virtual void RefleshColor()
        {
        }

        /// <summary>
        /// 显示/隐藏列
        /// </summary>
        /// <param name="columns">列名字</param>
        protected virtual void HideColumns(string[] columns)
        {
        }

        /// <summary>
        /// 弹出菜单及事件
        /// </summary>
        /// <param name="barManager">菜单管理器</param>
        /// <param name="popupMenu">菜单</param>
        public virtual void SetPopupMenu(DevExpress.XtraBars.BarManager barManager, DevExpress.XtraBars.PopupMenu popupMenu)
        { 
        
        }

        /// <summary>
        /// 获取选择的行
        /// </summary>
        /// <returns>选择行数组</returns>
        public virtual DataRow[] GetSelectedRows()
        {
            return new DataRow[0];
        }

        /// <summary>
        /// 当前焦点行
        /// </summary>
        /// <returns>焦点行</returns>
        public virtual DataRow GetFocusedRow()
        { 
            return null;

        }

        /// <summary>
        /// 设置焦点行
        /// </summary>
        /// <param name="row">指定焦点行</param>
        /// <param name="rowHandle">GridView控件的RowHandle属性值</param>
        public virtual void SetFocusedRow(DataRow row,int rowHandle)
        { 
        
        }

        /// <summary>
        /// 半自动匹配的时候获取下一个子行
        /// </summary>
        /// <returns>下一个子行</returns>
        public virtual DataRow[] GetNextChild()
        { 
            return new DataRow[0]; 
        }

        /// <summary>
        /// 重置焦点行
        /// </summary>
        public virtual void FocusedRowHandle()
        { 

        }

        /// <summary>
        /// 当前显示的源二级表Row
        /// </summary>
        /// <returns>当前显示的源二级表Row数组</returns>
        public virtual DataRow[] GetCurrentSubRow()
        {
            return new DataRow[0];
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "CtrlBaseDataDisplay";
            this.Size = new System.Drawing.Size(392, 268);
            this.ResumeLayout(false);
        }
                
        #endregion

        private System.ComponentModel.IContainer components = null;
        protected CtrlBaseDelData m_BaseDelData;
        private DataCompareObject data;
        private DataRow[] checkList;
        private DataRow currentSrcRow ;
        private bool refData;
        private bool isExamine;
    }
}
