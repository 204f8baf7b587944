namespace ZENROVIA.Audit.DataCompare.RelationExamineFrom
{
    partial class FrmRelationExamine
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Bar bar2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelationExamine));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.rComDisplayFilter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkAudit = new DevExpress.XtraBars.BarEditItem();
            this.rchkAudit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnExamine = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.rcomFilter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tbDes = new DevExpress.XtraTab.XtraTabControl();
            this.tpDes = new DevExpress.XtraTab.XtraTabPage();
            this.grdDes = new DevExpress.XtraGrid.GridControl();
            this.grvDes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tbSrc = new DevExpress.XtraTab.XtraTabControl();
            this.tpSrc = new DevExpress.XtraTab.XtraTabPage();
            this.grdSrc = new DevExpress.XtraGrid.GridControl();
            this.grvSrc = new DevExpress.XtraGrid.Views.Grid.GridView();
            bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDes)).BeginInit();
            this.tbDes.SuspendLayout();
            this.tpDes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrc)).BeginInit();
            this.tbSrc.SuspendLayout();
            this.tpSrc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSrc)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Location = new System.Drawing.Point(0, 53);
            this.panelHeader.Size = new System.Drawing.Size(679, 63);
            // 
            // labDescription
            // 
            this.labDescription.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDescription.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labDescription.Appearance.Options.UseFont = true;
            this.labDescription.Appearance.Options.UseForeColor = true;
            // 
            // labTitle
            // 
            this.labTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.labTitle.Appearance.Options.UseFont = true;
            this.labTitle.Appearance.Options.UseForeColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Size = new System.Drawing.Size(679, 293);
            // 
            // bar2
            // 
            bar2.BarName = "Custom 2";
            bar2.DockCol = 0;
            bar2.DockRow = 1;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.rComDisplayFilter, "", false, true, true, 134),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.chkAudit, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Custom 2";
            // 
            // rComDisplayFilter
            // 
            this.rComDisplayFilter.Caption = "barEditItem2";
            this.rComDisplayFilter.Edit = this.repositoryItemComboBox3;
            this.rComDisplayFilter.EditValue = "显示全部数据";
            this.rComDisplayFilter.Enabled = false;
            this.rComDisplayFilter.Id = 6;
            this.rComDisplayFilter.Name = "rComDisplayFilter";
            this.rComDisplayFilter.EditValueChanged += new System.EventHandler(this.rComDisplayFilter_EditValueChanged);
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Items.AddRange(new object[] {
            "显示全部数据",
            "只显示匹配后的数据",
            "只显示未匹配的数据",
            "只显示自动匹配的数据",
            "只显示手动匹配的数据",
            "只显示多匹配的数据"});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // chkAudit
            // 
            this.chkAudit.Caption = "审阅模式";
            this.chkAudit.Edit = this.rchkAudit;
            this.chkAudit.EditValue = false;
            this.chkAudit.Id = 44;
            this.chkAudit.Name = "chkAudit";
            this.chkAudit.Width = 20;
            // 
            // rchkAudit
            // 
            this.rchkAudit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rchkAudit.Appearance.Options.UseBackColor = true;
            this.rchkAudit.AutoHeight = false;
            this.rchkAudit.AutoWidth = true;
            this.rchkAudit.Caption = "";
            this.rchkAudit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rchkAudit.Name = "rchkAudit";
            this.rchkAudit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rchkAudit_EditValueChanging);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpen,
            this.btnExamine,
            this.rcomFilter,
            this.rComDisplayFilter,
            this.barSave,
            this.chkAudit});
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemComboBox3,
            this.repositoryItemComboBox4,
            this.rchkAudit});
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpen, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSave, "", false, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExamine, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // btnOpen
            // 
            this.btnOpen.Caption = "打开";
            this.btnOpen.Glyph = ((System.Drawing.Image)(resources.GetObject("btnOpen.Glyph")));
            this.btnOpen.Id = 1;
            this.btnOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnOpen.Name = "btnOpen";
            toolTipTitleItem5.Text = "打开 ctrl+O";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "打开已提交的数据比较文件";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem7);
            this.btnOpen.SuperTip = superToolTip3;
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // barSave
            // 
            this.barSave.Caption = "保存";
            this.barSave.Id = 7;
            this.barSave.Name = "barSave";
            // 
            // btnExamine
            // 
            this.btnExamine.Caption = "审核";
            this.btnExamine.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExamine.Glyph")));
            this.btnExamine.Id = 2;
            this.btnExamine.Name = "btnExamine";
            toolTipTitleItem6.Text = "审核";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "审核数据对比文件";
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem8);
            this.btnExamine.SuperTip = superToolTip4;
            this.btnExamine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExamine_ItemClick);
            // 
            // rcomFilter
            // 
            this.rcomFilter.Edit = this.repositoryItemTextEdit2;
            this.rcomFilter.Id = 5;
            this.rcomFilter.Name = "rcomFilter";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "显示全部数据",
            "只显示匹配后的数据",
            "只显示未匹配的数据",
            "只显示自动匹配的数据",
            "只显示手动匹配的数据",
            "只显示多匹配的数据"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // tbDes
            // 
            this.tbDes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDes.Location = new System.Drawing.Point(355, 53);
            this.tbDes.Name = "tbDes";
            this.tbDes.SelectedTabPage = this.tpDes;
            this.tbDes.Size = new System.Drawing.Size(324, 293);
            this.tbDes.TabIndex = 10;
            this.tbDes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpDes});
            this.tbDes.Text = "     ";
            // 
            // tpDes
            // 
            this.tpDes.Controls.Add(this.grdDes);
            this.tpDes.Name = "tpDes";
            this.tpDes.Size = new System.Drawing.Size(315, 261);
            this.tpDes.Text = "目标表";
            // 
            // grdDes
            // 
            this.grdDes.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grdDes.EmbeddedNavigator
            // 
            this.grdDes.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdDes.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdDes.EmbeddedNavigator.Name = "";
            this.grdDes.EmbeddedNavigator.TextStringFormat = "当前 {0} 共 {1}";
            this.grdDes.Location = new System.Drawing.Point(0, 0);
            this.grdDes.MainView = this.grvDes;
            this.grdDes.Name = "grdDes";
            this.grdDes.Size = new System.Drawing.Size(315, 261);
            this.grdDes.TabIndex = 1;
            this.grdDes.UseEmbeddedNavigator = true;
            this.grdDes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDes});
            // 
            // grvDes
            // 
            this.grvDes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDes.GridControl = this.grdDes;
            this.grvDes.IndicatorWidth = 55;
            this.grvDes.Name = "grvDes";
            this.grvDes.OptionsBehavior.Editable = false;
            this.grvDes.OptionsFilter.AllowMRUFilterList = false;
            this.grvDes.OptionsView.ColumnAutoWidth = false;
            this.grvDes.OptionsView.ShowGroupPanel = false;
            this.grvDes.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grvSrc_CustomDrawRowIndicator);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(349, 53);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(6, 293);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // tbSrc
            // 
            this.tbSrc.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbSrc.Location = new System.Drawing.Point(0, 53);
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.SelectedTabPage = this.tpSrc;
            this.tbSrc.Size = new System.Drawing.Size(349, 293);
            this.tbSrc.TabIndex = 8;
            this.tbSrc.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpSrc});
            this.tbSrc.Text = "xtraTabControl1";
            // 
            // tpSrc
            // 
            this.tpSrc.Controls.Add(this.grdSrc);
            this.tpSrc.Name = "tpSrc";
            this.tpSrc.Size = new System.Drawing.Size(340, 261);
            this.tpSrc.Text = "源表";
            // 
            // grdSrc
            // 
            this.grdSrc.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grdSrc.EmbeddedNavigator
            // 
            this.grdSrc.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdSrc.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdSrc.EmbeddedNavigator.Name = "";
            this.grdSrc.EmbeddedNavigator.TextStringFormat = "当前 {0} 共 {1}";
            this.grdSrc.Location = new System.Drawing.Point(0, 0);
            this.grdSrc.MainView = this.grvSrc;
            this.grdSrc.Name = "grdSrc";
            this.grdSrc.Size = new System.Drawing.Size(340, 261);
            this.grdSrc.TabIndex = 0;
            this.grdSrc.UseEmbeddedNavigator = true;
            this.grdSrc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSrc});
            // 
            // grvSrc
            // 
            this.grvSrc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvSrc.GridControl = this.grdSrc;
            this.grvSrc.Name = "grvSrc";
            this.grvSrc.OptionsBehavior.Editable = false;
            this.grvSrc.OptionsView.ColumnAutoWidth = false;
            this.grvSrc.OptionsView.ShowGroupPanel = false;
            this.grvSrc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvSrc_FocusedRowChanged);
            // 
            // FrmRelationExamine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(679, 346);
            this.Controls.Add(this.tbDes);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmRelationExamine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.Text = "预算项目与会计辅助核算项目关联审核";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmRelationExamine_Paint);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tbSrc, 0);
            this.Controls.SetChildIndex(this.splitterControl1, 0);
            this.Controls.SetChildIndex(this.tbDes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDes)).EndInit();
            this.tbDes.ResumeLayout(false);
            this.tpDes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrc)).EndInit();
            this.tbSrc.ResumeLayout(false);
            this.tpSrc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSrc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarEditItem rComDisplayFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraBars.BarEditItem rcomFilter;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barSave;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnOpen;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem btnExamine;
        private DevExpress.XtraTab.XtraTabControl tbDes;
        private DevExpress.XtraTab.XtraTabPage tpDes;
        private DevExpress.XtraGrid.GridControl grdDes;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDes;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraTab.XtraTabControl tbSrc;
        private DevExpress.XtraTab.XtraTabPage tpSrc;
        private DevExpress.XtraGrid.GridControl grdSrc;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSrc;
        private DevExpress.XtraBars.BarEditItem chkAudit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchkAudit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
    }
}
