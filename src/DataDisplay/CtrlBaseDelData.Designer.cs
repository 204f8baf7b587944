using System.ComponentModel;
using System.Windows.Forms;
using ZENROVIA.Plover.Forms.UIBase;

namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 删除数据的控制
    /// </summary>
    public partial class CtrlBaseDelData : BaseUserControl
    {
        public virtual System.Data.DataTable DataSource
        {
            get { return new System.Data.DataTable(); }
            set { }
        }

    }

    public partial class CtrlBaseDelData
    {
       
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


        /// <summary>
        /// 隐藏列
        /// </summary>
        /// <param name="columnCaptions">列的标题行文本</param>
        public virtual void HideColumns(string[] columnCaptions)
        { 
   
        }

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
  }
}
