/*
 * Shows a borderless, top-most progress window while automatic matching runs over every source row
 * of a DataCompareObject. The caller sets DataCompare and then calls AutoMatchedData.
 * AutoMatchedData shows the window, matches each row in turn and advances the bar and the caption
 * after each one. It pumps window messages so the display updates while the loop runs on the UI
 * thread, pauses at the end, and closes the window in a finally block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZENROVIA.Audit.DataCompare.UIForm
{
	/// <summary>
	/// UI对话框 FrmAutoMatchProgress 的摘要说明。
	/// </summary>
	public class FrmAutoMatchProgress : ZENROVIA.Plover.Forms.UIBase.BaseForm
	{
        /// <summary>
        /// When this is null, AutoMatchedData returns without showing the window.
        /// </summary>
        private DataCompareObject m_dataCompare;

        /// <summary>
        /// 要比对的远程数据差异值。
        /// </summary>
        public DataCompareObject DataCompare
        {
            get { return m_dataCompare; }
            set { m_dataCompare = value; }
        }

        private int m_srcRowCount;
        /// <summary>
        /// 获取或设置元数据的总记录数。
        /// </summary>
        public int SrcRowCount
        {
            get { return m_srcRowCount; }
            // Setting 250 shows "…0/250" and sets the bar maximum to 250. AutoMatchedData sets
            // both again from the source table's row count.
            set
            {
                m_srcRowCount = value;
                m_rowCountInfo = "正在执行自动匹配：{0}/" + value.ToString();
                lblCaption.Text = String.Format(m_rowCountInfo, 0);
                this.prgMatch.Properties.Maximum = value;
            }
        }
        private int m_sleepTime = 0;
        private string m_rowCountInfo;

        private DevExpress.XtraEditors.ProgressBarControl prgMatch;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmAutoMatchProgress()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.prgMatch.Position = 0;
            m_sleepTime = 100;
        }

        public void AutoMatchedData()
        {
            if (m_dataCompare == null) return;
            this.Show();
            try
            {
                //获取要比对的记录数量
                int rowCount = m_dataCompare.Data.SrcDataTable.Rows.Count;
                string sInfo = "正在执行自动匹配：{0}/" + rowCount.ToString();
                lblCaption.Text = String.Format(sInfo, 0);
                this.prgMatch.Properties.Maximum = rowCount;
                this.prgMatch.Position = 0;
                foreach (DataRow row in m_dataCompare.Data.SrcDataTable.Rows)
                {
                    m_dataCompare.AutoMatchData(row, true);
                    this.prgMatch.Position += 1;
                    this.lblCaption.Text = String.Format(sInfo, this.prgMatch.Position);
                    // DoEvents lets the window repaint during the loop, but it also handles any
                    // other queued UI input partway through the matching.
                    Application.DoEvents();
                }

                Application.DoEvents();
                // The final count stays visible for one second before the window closes.
                System.Threading.Thread.Sleep(1000);
            }
            finally
            {
                // The window closes even when matching throws, and the exception still reaches the
                // caller.
                this.Close();
            }
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
            this.prgMatch = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.prgMatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgMatch
            // 
            this.prgMatch.Location = new System.Drawing.Point(28, 43);
            this.prgMatch.Name = "prgMatch";
            this.prgMatch.Size = new System.Drawing.Size(292, 20);
            this.prgMatch.TabIndex = 0;
            this.prgMatch.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Location = new System.Drawing.Point(26, 19);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(59, 14);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "lblCaption";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblCaption);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(340, 87);
            this.panelControl1.TabIndex = 2;
            this.panelControl1.Text = "panelControl1";
            // 
            // FrmAutoMatchProgress
            // 
            this.ClientSize = new System.Drawing.Size(340, 87);
            this.ControlBox = false;
            this.Controls.Add(this.prgMatch);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAutoMatchProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.prgMatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

        #endregion
    }
}
