namespace ZENROVIA.Audit.DataCompare.UIUserControl
{
    partial class CtrlAccountProject
    {
        private DevExpress.XtraEditors.LabelControl lblBudgetYear;
        private System.Windows.Forms.TextBox txtBudgetYear;
        private DevExpress.XtraEditors.LabelControl lblBudgetDepartName;
        private System.Windows.Forms.TextBox txtBudgetDepartName;
        private DevExpress.XtraEditors.LabelControl lblAccountYear;
        private System.Windows.Forms.TextBox txtAccountYear;
        private DevExpress.XtraEditors.LabelControl lblAccountDepartValue;
        private System.Windows.Forms.TextBox txtAccountDepartValue;
        private DevExpress.XtraEditors.LabelControl lblAccountDepartName;
        private System.Windows.Forms.TextBox txtAccountDepartName;
        private DevExpress.XtraEditors.LabelControl lblAccountValue;
        private System.Windows.Forms.TextBox txtAccountValue;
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
            this.lblBudgetYear = new DevExpress.XtraEditors.LabelControl();
            this.txtBudgetYear = new System.Windows.Forms.TextBox();
            this.lblBudgetDepartName = new DevExpress.XtraEditors.LabelControl();
            this.txtBudgetDepartName = new System.Windows.Forms.TextBox();
            this.lblAccountYear = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountYear = new System.Windows.Forms.TextBox();
            this.lblAccountDepartValue = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountDepartValue = new System.Windows.Forms.TextBox();
            this.lblAccountDepartName = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountDepartName = new System.Windows.Forms.TextBox();
            this.lblAccountValue = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblBudgetYear
            // 
            this.lblBudgetYear.Location = new System.Drawing.Point(90, 44);
            this.lblBudgetYear.Name = "lblBudgetYear";
            this.lblBudgetYear.Size = new System.Drawing.Size(84, 12);
            this.lblBudgetYear.TabIndex = 0;
            this.lblBudgetYear.Text = "预算年度：";
            // 
            // txtBudgetYear
            // 
            this.txtBudgetYear.Location = new System.Drawing.Point(190, 40);
            this.txtBudgetYear.Name = "txtBudgetYear";
            this.txtBudgetYear.Size = new System.Drawing.Size(300, 21);
            this.txtBudgetYear.TabIndex = 1;
            this.txtBudgetYear.Tag = "预算年度";
            // 
            // lblBudgetDepartName
            // 
            this.lblBudgetDepartName.Location = new System.Drawing.Point(90, 84);
            this.lblBudgetDepartName.Name = "lblBudgetDepartName";
            this.lblBudgetDepartName.Size = new System.Drawing.Size(84, 12);
            this.lblBudgetDepartName.TabIndex = 2;
            this.lblBudgetDepartName.Text = "预算单位名称：";
            // 
            // txtBudgetDepartName
            // 
            this.txtBudgetDepartName.Location = new System.Drawing.Point(190, 80);
            this.txtBudgetDepartName.Name = "txtBudgetDepartName";
            this.txtBudgetDepartName.Size = new System.Drawing.Size(300, 21);
            this.txtBudgetDepartName.TabIndex = 3;
            this.txtBudgetDepartName.Tag = "预算单位名称";
            // 
            // lblAccountYear
            // 
            this.lblAccountYear.Location = new System.Drawing.Point(90, 124);
            this.lblAccountYear.Name = "lblAccountYear";
            this.lblAccountYear.Size = new System.Drawing.Size(84, 12);
            this.lblAccountYear.TabIndex = 4;
            this.lblAccountYear.Text = "会计年度：";
            // 
            // txtAccountYear
            // 
            this.txtAccountYear.Location = new System.Drawing.Point(190, 120);
            this.txtAccountYear.Name = "txtAccountYear";
            this.txtAccountYear.Size = new System.Drawing.Size(300, 21);
            this.txtAccountYear.TabIndex = 5;
            this.txtAccountYear.Tag = "会计年度";
            // 
            // lblAccountDepartValue
            // 
            this.lblAccountDepartValue.Location = new System.Drawing.Point(90, 164);
            this.lblAccountDepartValue.Name = "lblAccountDepartValue";
            this.lblAccountDepartValue.Size = new System.Drawing.Size(84, 12);
            this.lblAccountDepartValue.TabIndex = 6;
            this.lblAccountDepartValue.Text = "会计单位编码：";
            // 
            // txtAccountDepartValue
            // 
            this.txtAccountDepartValue.Location = new System.Drawing.Point(190, 160);
            this.txtAccountDepartValue.Name = "txtAccountDepartValue";
            this.txtAccountDepartValue.Size = new System.Drawing.Size(300, 21);
            this.txtAccountDepartValue.TabIndex = 7;
            this.txtAccountDepartValue.Tag = "会计单位编码";
            // 
            // lblAccountDepartName
            // 
            this.lblAccountDepartName.Location = new System.Drawing.Point(90, 204);
            this.lblAccountDepartName.Name = "lblAccountDepartName";
            this.lblAccountDepartName.Size = new System.Drawing.Size(84, 12);
            this.lblAccountDepartName.TabIndex = 8;
            this.lblAccountDepartName.Text = "会计单位名称：";
            // 
            // txtAccountDepartName
            // 
            this.txtAccountDepartName.Location = new System.Drawing.Point(190, 200);
            this.txtAccountDepartName.Name = "txtAccountDepartName";
            this.txtAccountDepartName.Size = new System.Drawing.Size(300, 21);
            this.txtAccountDepartName.TabIndex = 9;
            this.txtAccountDepartName.Tag = "会计单位名称";
            // 
            // lblAccountValue
            // 
            this.lblAccountValue.Location = new System.Drawing.Point(90, 244);
            this.lblAccountValue.Name = "lblAccountValue";
            this.lblAccountValue.Size = new System.Drawing.Size(84, 12);
            this.lblAccountValue.TabIndex = 10;
            this.lblAccountValue.Text = "账簿编号：";
            // 
            // txtAccountValue
            // 
            this.txtAccountValue.Location = new System.Drawing.Point(190, 240);
            this.txtAccountValue.Name = "txtAccountValue";
            this.txtAccountValue.Size = new System.Drawing.Size(300, 21);
            this.txtAccountValue.TabIndex = 11;
            this.txtAccountValue.Tag = "账簿编号";
            // 
            // CtrlAccountProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBudgetYear);
            this.Controls.Add(this.txtBudgetYear);
            this.Controls.Add(this.lblBudgetDepartName);
            this.Controls.Add(this.txtBudgetDepartName);
            this.Controls.Add(this.lblAccountYear);
            this.Controls.Add(this.txtAccountYear);
            this.Controls.Add(this.lblAccountDepartValue);
            this.Controls.Add(this.txtAccountDepartValue);
            this.Controls.Add(this.lblAccountDepartName);
            this.Controls.Add(this.txtAccountDepartName);
            this.Controls.Add(this.lblAccountValue);
            this.Controls.Add(this.txtAccountValue);
            this.Name = "CtrlAccountProject";
            this.Size = new System.Drawing.Size(610, 340);
            this.LeavePage += new System.EventHandler<ZENROVIA.Audit.DataCompare.WizardControl.LeavePageCommonEventArgs>(this.CtrlAccountProject_LeavePage);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
