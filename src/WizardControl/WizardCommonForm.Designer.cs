#region Using

using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZENROVIA.Audit.DataCompare.WizardControl;

#endregion Using

namespace ZENROVIA.Audit.DataCompare.WizardControl
{
    partial class WizardCommonForm
    {
        #region Instance Fields

        private SimpleButton btnBack;
        private SimpleButton btnFinish;
        private SimpleButton btnNext;
        private SimpleButton btnCancel;
        private PanelControl pnlStep;
        private LabelControl lblSubTitle;
        private LabelControl lblTitle;
        private Panel pnlTitle;
        private PictureBox picStep;
        private LabelControl labLineTop;
        private LabelControl labLineButtom;
        private PanelControl panelControl1;

        #endregion

        #region Instance Methods
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlStep = new DevExpress.XtraEditors.PanelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblSubTitle = new DevExpress.XtraEditors.LabelControl();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picStep = new System.Windows.Forms.PictureBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labLineTop = new DevExpress.XtraEditors.LabelControl();
            this.labLineButtom = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(273, 11);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 25);
            this.btnBack.Text = "上一步";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(435, 11);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 25);
            this.btnFinish.Text = "完成";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(354, 11);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 25);
            this.btnNext.Text = "下一步";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(523, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlStep
            // 
            this.pnlStep.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.Size = new System.Drawing.Size(610, 340);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Location = new System.Drawing.Point(30, 36);
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.picStep);
            this.pnlTitle.Controls.Add(this.lblSubTitle);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(610, 60);
            // 
            // picStep
            // 
            this.picStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.picStep.Name = "picStep";
            this.picStep.Size = new System.Drawing.Size(60, 60);
            this.picStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnBack);
            this.panelControl1.Controls.Add(this.btnNext);
            this.panelControl1.Controls.Add(this.btnFinish);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(610, 45);
            // 
            // labLineTop
            // 
            this.labLineTop.Appearance.BackColor = System.Drawing.Color.Gray;
            this.labLineTop.Appearance.Options.UseBackColor = true;
            this.labLineTop.AutoSize = false;
            this.labLineTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labLineTop.Name = "labLineTop";
            this.labLineTop.Size = new System.Drawing.Size(610, 2);
            // 
            // labLineButtom
            // 
            this.labLineButtom.Appearance.BackColor = System.Drawing.Color.Gray;
            this.labLineButtom.Appearance.Options.UseBackColor = true;
            this.labLineButtom.AutoSize = false;
            this.labLineButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labLineButtom.Name = "labLineButtom";
            this.labLineButtom.Size = new System.Drawing.Size(610, 2);
            // 
            // WizardCommonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 449);
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.labLineButtom);
            this.Controls.Add(this.labLineTop);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardCommonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "向导";
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
