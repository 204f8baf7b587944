namespace ZENROVIA.Audit.DataCompare.RelationExamineFrom
{
    partial class FrmSubmitList
    {
        private DevExpress.XtraGrid.GridControl grdSubmit;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSubmit;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grdSubmit = new DevExpress.XtraGrid.GridControl();
            this.grvSubmit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSubmit)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSubmit
            // 
            this.grdSubmit.EmbeddedNavigator.Name = "";
            this.grdSubmit.Location = new System.Drawing.Point(12, 12);
            this.grdSubmit.MainView = this.grvSubmit;
            this.grdSubmit.Name = "grdSubmit";
            this.grdSubmit.Size = new System.Drawing.Size(600, 320);
            this.grdSubmit.TabIndex = 0;
            this.grdSubmit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSubmit});
            this.grdSubmit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdSubmit_MouseDoubleClick);
            // 
            // grvSubmit
            // 
            this.grvSubmit.GridControl = this.grdSubmit;
            this.grvSubmit.Name = "grvSubmit";
            this.grvSubmit.OptionsBehavior.Editable = false;
            this.grvSubmit.OptionsView.ShowGroupPanel = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(456, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(537, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // FrmSubmitList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(624, 381);
            this.Controls.Add(this.grdSubmit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmSubmitList";
            this.Text = "选择提交的关联结果";
            ((System.ComponentModel.ISupportInitialize)(this.grdSubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSubmit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
