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
