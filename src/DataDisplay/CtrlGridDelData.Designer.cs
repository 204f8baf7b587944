namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    partial class CtrlGridDelData
    {
        private DevExpress.XtraGrid.GridControl grdMatch;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMatch;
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGridDelData));
            this.grdMatch = new DevExpress.XtraGrid.GridControl();
            this.grvMatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMatch)).BeginInit();
            this.SuspendLayout();
            // 
            // grdMatch
            // 
            this.grdMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMatch.EmbeddedNavigator.Name = "";
            this.grdMatch.Location = new System.Drawing.Point(0, 0);
            this.grdMatch.MainView = this.grvMatch;
            this.grdMatch.Name = "grdMatch";
            this.grdMatch.Size = new System.Drawing.Size(547, 512);
            this.grdMatch.TabIndex = 2;
            this.grdMatch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMatch});
            // 
            // grvMatch
            // 
            this.grvMatch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvMatch.GridControl = this.grdMatch;
            this.grvMatch.Name = "grvMatch";
            this.grvMatch.OptionsView.ColumnAutoWidth = false;
            this.grvMatch.OptionsView.ShowGroupPanel = false;
            // 
            // CtrlGridDelData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdMatch);
            this.Name = "CtrlGridDelData";
            this.Size = new System.Drawing.Size(547, 512);
            ((System.ComponentModel.ISupportInitialize)(this.grdMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
