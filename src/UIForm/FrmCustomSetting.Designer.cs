namespace ZENROVIA.Audit.DataCompare.UIForm
{
    partial class FrmCustomSetting
    {
        private DevExpress.XtraEditors.LabelControl lblForeColor;
        private DevExpress.XtraEditors.LabelControl lblBackColor;
        private DevExpress.XtraEditors.LabelControl lblAutoMatch;
        private DevExpress.XtraEditors.PanelControl pnlAutoMatchcForeColor;
        private DevExpress.XtraEditors.PanelControl pnlAutoMatchcBackColor;
        private DevExpress.XtraEditors.LabelControl lblManuMatch;
        private DevExpress.XtraEditors.PanelControl pnlManuMatchForeColor;
        private DevExpress.XtraEditors.PanelControl pnlManuMatchBackColor;
        private DevExpress.XtraEditors.LabelControl lblMultiMatch;
        private DevExpress.XtraEditors.PanelControl pnlMultiMatchForeColor;
        private DevExpress.XtraEditors.PanelControl pnlMultiMatchBackColor;
        private DevExpress.XtraEditors.LabelControl lblUnMatch;
        private DevExpress.XtraEditors.PanelControl pnlUnMatchForeColor;
        private DevExpress.XtraEditors.PanelControl pnlUnMatchBackColor;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog;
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
            this.lblForeColor = new DevExpress.XtraEditors.LabelControl();
            this.lblBackColor = new DevExpress.XtraEditors.LabelControl();
            this.lblAutoMatch = new DevExpress.XtraEditors.LabelControl();
            this.pnlAutoMatchcForeColor = new DevExpress.XtraEditors.PanelControl();
            this.pnlAutoMatchcBackColor = new DevExpress.XtraEditors.PanelControl();
            this.lblManuMatch = new DevExpress.XtraEditors.LabelControl();
            this.pnlManuMatchForeColor = new DevExpress.XtraEditors.PanelControl();
            this.pnlManuMatchBackColor = new DevExpress.XtraEditors.PanelControl();
            this.lblMultiMatch = new DevExpress.XtraEditors.LabelControl();
            this.pnlMultiMatchForeColor = new DevExpress.XtraEditors.PanelControl();
            this.pnlMultiMatchBackColor = new DevExpress.XtraEditors.PanelControl();
            this.lblUnMatch = new DevExpress.XtraEditors.LabelControl();
            this.pnlUnMatchForeColor = new DevExpress.XtraEditors.PanelControl();
            this.pnlUnMatchBackColor = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoMatchcForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoMatchcBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManuMatchForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManuMatchBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMultiMatchForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMultiMatchBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUnMatchForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUnMatchBackColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblForeColor
            // 
            this.lblForeColor.Location = new System.Drawing.Point(120, 16);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(36, 12);
            this.lblForeColor.TabIndex = 0;
            this.lblForeColor.Text = "前景色";
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(200, 16);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(36, 12);
            this.lblBackColor.TabIndex = 1;
            this.lblBackColor.Text = "背景色";
            // 
            // lblAutoMatch
            // 
            this.lblAutoMatch.Location = new System.Drawing.Point(30, 46);
            this.lblAutoMatch.Name = "lblAutoMatch";
            this.lblAutoMatch.Size = new System.Drawing.Size(48, 12);
            this.lblAutoMatch.TabIndex = 2;
            this.lblAutoMatch.Text = "自动匹配";
            // 
            // pnlAutoMatchcForeColor
            // 
            this.pnlAutoMatchcForeColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlAutoMatchcForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAutoMatchcForeColor.Location = new System.Drawing.Point(115, 40);
            this.pnlAutoMatchcForeColor.Name = "pnlAutoMatchcForeColor";
            this.pnlAutoMatchcForeColor.Size = new System.Drawing.Size(48, 24);
            this.pnlAutoMatchcForeColor.TabIndex = 3;
            this.pnlAutoMatchcForeColor.Tag = "AutoMatchcForeColor";
            this.pnlAutoMatchcForeColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // pnlAutoMatchcBackColor
            // 
            this.pnlAutoMatchcBackColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlAutoMatchcBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAutoMatchcBackColor.Location = new System.Drawing.Point(195, 40);
            this.pnlAutoMatchcBackColor.Name = "pnlAutoMatchcBackColor";
            this.pnlAutoMatchcBackColor.Size = new System.Drawing.Size(48, 24);
            this.pnlAutoMatchcBackColor.TabIndex = 4;
            this.pnlAutoMatchcBackColor.Tag = "AutoMatchcBackColor";
            this.pnlAutoMatchcBackColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // lblManuMatch
            // 
            this.lblManuMatch.Location = new System.Drawing.Point(30, 80);
            this.lblManuMatch.Name = "lblManuMatch";
            this.lblManuMatch.Size = new System.Drawing.Size(48, 12);
            this.lblManuMatch.TabIndex = 5;
            this.lblManuMatch.Text = "手动匹配";
            // 
            // pnlManuMatchForeColor
            // 
            this.pnlManuMatchForeColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlManuMatchForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlManuMatchForeColor.Location = new System.Drawing.Point(115, 74);
            this.pnlManuMatchForeColor.Name = "pnlManuMatchForeColor";
            this.pnlManuMatchForeColor.Size = new System.Drawing.Size(48, 24);
            this.pnlManuMatchForeColor.TabIndex = 6;
            this.pnlManuMatchForeColor.Tag = "ManuMatchForeColor";
            this.pnlManuMatchForeColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // pnlManuMatchBackColor
            // 
            this.pnlManuMatchBackColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlManuMatchBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlManuMatchBackColor.Location = new System.Drawing.Point(195, 74);
            this.pnlManuMatchBackColor.Name = "pnlManuMatchBackColor";
            this.pnlManuMatchBackColor.Size = new System.Drawing.Size(48, 24);
            this.pnlManuMatchBackColor.TabIndex = 7;
            this.pnlManuMatchBackColor.Tag = "ManuMatchBackColor";
            this.pnlManuMatchBackColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // lblMultiMatch
            // 
            this.lblMultiMatch.Location = new System.Drawing.Point(30, 114);
            this.lblMultiMatch.Name = "lblMultiMatch";
            this.lblMultiMatch.Size = new System.Drawing.Size(48, 12);
            this.lblMultiMatch.TabIndex = 8;
            this.lblMultiMatch.Text = "多匹配";
            // 
            // pnlMultiMatchForeColor
            // 
            this.pnlMultiMatchForeColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlMultiMatchForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMultiMatchForeColor.Location = new System.Drawing.Point(115, 108);
            this.pnlMultiMatchForeColor.Name = "pnlMultiMatchForeColor";
            this.pnlMultiMatchForeColor.Size = new System.Drawing.Size(48, 24);
            this.pnlMultiMatchForeColor.TabIndex = 9;
            this.pnlMultiMatchForeColor.Tag = "MultiMatchForeColor";
            this.pnlMultiMatchForeColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // pnlMultiMatchBackColor
            // 
            this.pnlMultiMatchBackColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlMultiMatchBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMultiMatchBackColor.Location = new System.Drawing.Point(195, 108);
            this.pnlMultiMatchBackColor.Name = "pnlMultiMatchBackColor";
            this.pnlMultiMatchBackColor.Size = new System.Drawing.Size(48, 24);
            this.pnlMultiMatchBackColor.TabIndex = 10;
            this.pnlMultiMatchBackColor.Tag = "MultiMatchBackColor";
            this.pnlMultiMatchBackColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // lblUnMatch
            // 
            this.lblUnMatch.Location = new System.Drawing.Point(30, 148);
            this.lblUnMatch.Name = "lblUnMatch";
            this.lblUnMatch.Size = new System.Drawing.Size(48, 12);
            this.lblUnMatch.TabIndex = 11;
            this.lblUnMatch.Text = "未匹配";
            // 
            // pnlUnMatchForeColor
            // 
            this.pnlUnMatchForeColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlUnMatchForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlUnMatchForeColor.Location = new System.Drawing.Point(115, 142);
            this.pnlUnMatchForeColor.Name = "pnlUnMatchForeColor";
            this.pnlUnMatchForeColor.Size = new System.Drawing.Size(48, 24);
            this.pnlUnMatchForeColor.TabIndex = 12;
            this.pnlUnMatchForeColor.Tag = "UnMatchForeColor";
            this.pnlUnMatchForeColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // pnlUnMatchBackColor
            // 
            this.pnlUnMatchBackColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlUnMatchBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlUnMatchBackColor.Location = new System.Drawing.Point(195, 142);
            this.pnlUnMatchBackColor.Name = "pnlUnMatchBackColor";
            this.pnlUnMatchBackColor.Size = new System.Drawing.Size(48, 24);
            this.pnlUnMatchBackColor.TabIndex = 13;
            this.pnlUnMatchBackColor.Tag = "UnMatchBackColor";
            this.pnlUnMatchBackColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(191, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // FrmCustomSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 228);
            this.Controls.Add(this.lblForeColor);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.lblAutoMatch);
            this.Controls.Add(this.pnlAutoMatchcForeColor);
            this.Controls.Add(this.pnlAutoMatchcBackColor);
            this.Controls.Add(this.lblManuMatch);
            this.Controls.Add(this.pnlManuMatchForeColor);
            this.Controls.Add(this.pnlManuMatchBackColor);
            this.Controls.Add(this.lblMultiMatch);
            this.Controls.Add(this.pnlMultiMatchForeColor);
            this.Controls.Add(this.pnlMultiMatchBackColor);
            this.Controls.Add(this.lblUnMatch);
            this.Controls.Add(this.pnlUnMatchForeColor);
            this.Controls.Add(this.pnlUnMatchBackColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmCustomSetting";
            this.Text = "颜色设置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoMatchcForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoMatchcBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManuMatchForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlManuMatchBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMultiMatchForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMultiMatchBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUnMatchForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUnMatchBackColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
