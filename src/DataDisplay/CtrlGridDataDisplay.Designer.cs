using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;


namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 数据显示控件
    /// </summary>
  public partial class CtrlGridDataDisplay
  {
      /// <summary>
      /// 删除数据
      /// </summary>
      public override CtrlBaseDelData DelControl
      {
          get
          {
              return m_CtrlGridDelData;
          }
      }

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

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        this.SuspendLayout();
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
        this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
        this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
        this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
        this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
        this.gridControl.EmbeddedNavigator.Name = "";
        this.gridControl.EmbeddedNavigator.TextStringFormat = "当前 {0} 共 {1}";
        this.gridControl.Location = new System.Drawing.Point(0, 0);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "gridControl";
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
        this.gridControl.Size = new System.Drawing.Size(392, 268);
        this.gridControl.TabIndex = 2;
        this.gridControl.UseEmbeddedNavigator = true;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
        this.gridControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDoubleClick);
        // 
        // gridView
        // 
        this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "gridView";
        this.gridView.OptionsCustomization.AllowGroup = false;
        this.gridView.OptionsFilter.AllowMRUFilterList = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ColumnAutoWidth = false;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // CtrlGridDataDisplay
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gridControl);
        this.Name = "CtrlGridDataDisplay";
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlGridDataDisplay_MouseDown);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    DevExpress.XtraGrid.GridControl gridControl;
    GridView gridView;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private CtrlGridDelData m_CtrlGridDelData= new CtrlGridDelData();
  }
}
