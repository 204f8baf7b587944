/*
 * Shows the target data table as a tree built from its PID parent field, keeping a tri-state check
 * mark in each node's Tag, where null counts as unchecked. A click on a node's state button
 * toggles it, pushes the new state down to all descendants and recomputes the ancestors; the bulk
 * check methods set every node without that upward pass. RefleshDataSource has to run before
 * RefleshDataCompareControlSettings, because the latter looks up columns that exist only after
 * binding. The row getters turn nodes back into DataRows through their DataRowView records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.StyleFormatConditions;
namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    public partial class CtrlTreeDataDisplay : CtrlBaseDataDisplay
    {
        public CtrlTreeDataDisplay()
        {
            InitializeComponent();
            treeList.SelectImageList = null;
            // A CtrlTreeDelData is created once per display and held in the inherited
            // m_BaseDelData field.
            m_BaseDelData = new CtrlTreeDelData();
        }

        /// <summary>
        /// Marks every node checked, roots included; Refresh repaints the tree after the Tag values
        /// change.
        /// </summary>
        public override void CheckAllItem()
        {
            CheckItem(treeList, null, CheckState.Checked);
            treeList.Refresh();
        }

        /// <summary>
        /// Depth-first walk that writes the same state into every node below node, or into the
        /// whole tree when node is null. Parents are not recomputed, which stays consistent because
        /// all nodes receive one state.
        /// </summary>
        private void CheckItem(TreeList tree, TreeListNode node, CheckState check)
        {
            TreeListNodes nodes = tree.Nodes;
            if (node != null)
            {
                nodes = node.Nodes;
            }

            foreach (TreeListNode current in nodes)
            {
                current.Tag = check;
                this.CheckItem(tree, current, check);
            }
        }

        public override void DeselectAll()
        {
            CheckItem(treeList, null, CheckState.Unchecked);
            treeList.Refresh();
        }

        /// <summary>
        /// Appends the rows of checked nodes to the shared checkList in depth-first order. It
        /// descends into checked and indeterminate nodes and skips unchecked subtrees. Only the
        /// outermost call's array is used. Example: root A indeterminate, with child B checked and
        /// child C unchecked, and B having a checked child D, gives [B, D]; A itself is not
        /// included.
        /// </summary>
        private DataRow[] SetCheckList(TreeList tree, TreeListNode node)
        {
            TreeListNodes nodes = tree.Nodes;
            if (node != null)
            {
                nodes = node.Nodes;
            }

            foreach (TreeListNode current in nodes)
            {
                if (GetCheckState(current.Tag) == CheckState.Indeterminate)
                {
                    this.SetCheckList(tree, current);
                }
                if (GetCheckState(current.Tag) == CheckState.Checked)
                {
                    checkList.Add((this.treeList.GetDataRecordByNode(current) as System.Data.DataRowView).Row);
                    this.SetCheckList(tree, current);
                }
            }
            return checkList.ToArray();
        }

        /// <summary>
        /// Rebinds the tree to the target table's DefaultView, filtered by the given RowFilter
        /// expression; the filter stays set on that DefaultView after this call.
        /// </summary>
        public override void RefleshDataSource(string filter)
        {
            treeList.DataSource = null;
            treeList.Columns.Clear();
            Data.Data.DesDataTable.DefaultView.RowFilter = filter;
            treeList.DataSource = Data.Data.DesDataTable.DefaultView;
            // ForceInitialize builds the nodes now, so the node count and the first root read
            // below are valid immediately.
            treeList.ForceInitialize();
            treeList.CollapseAll();
            treeList.BestFitColumns();
            if (treeList.Nodes.Count > 0)
            {
                treeList.FocusedNode = treeList.Nodes[0];
            }
            this.Dock = DockStyle.Fill;
            try
            {
                // isRef resets the first root's first child, its subtree and its ancestors to
                // unchecked. With no root or no child, the index throws and the empty catch
                // ignores it.
                SetCheckedNode(treeList.Nodes[0].Nodes[0], true);
            }
            catch {}
        }

        /// <summary>
        /// Toggles a node: unchecked or indeterminate becomes checked, and checked becomes
        /// unchecked; isRef forces unchecked regardless. The new state is written to the node and
        /// all descendants, then the ancestors are recomputed, all inside BeginUpdate/EndUpdate.
        /// </summary>
        private void SetCheckedNode(TreeListNode node, bool isRef)
        {
            CheckState checkState = GetCheckState(node.Tag);
            if (checkState == CheckState.Indeterminate || checkState == CheckState.Unchecked) checkState = CheckState.Checked;
            else checkState = CheckState.Unchecked;
            if (isRef)
            {
                checkState = CheckState.Unchecked;
            }
            this.treeList.BeginUpdate();
            node.Tag = checkState;
            this.SetCheckedChildNodes(node, checkState);
            this.SetCheckedParentNodes(node, checkState);
            this.treeList.EndUpdate();
        }

        /// <summary>
        /// Walks up from node. A parent takes check when all its children carry it, and becomes
        /// Indeterminate otherwise. Example: checking one of two unchecked siblings makes their
        /// parent indeterminate. Because that parent now differs from check, every ancestor above
        /// it becomes indeterminate too.
        /// </summary>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool mixed = false;
                CheckState checkState;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    // A child never touched has a null Tag and counts as unchecked.
                    if (node.ParentNode.Nodes[i].Tag == null)
                    {
                        checkState = CheckState.Unchecked;
                    } 
                    else
                    {
                        checkState = (CheckState)node.ParentNode.Nodes[i].Tag;
                    }
                    if (!check.Equals(checkState))
                    {
                        mixed = true;
                        break;
                    }
                }
                node.ParentNode.Tag = (mixed ? CheckState.Indeterminate : check);
                this.SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Tag = check;
                this.SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// Maps a null Tag to Unchecked; any other Tag must hold a CheckState.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null) return (CheckState)obj;
            else return CheckState.Unchecked;
        }

        /// <summary>
        /// Applies display settings after binding, in this order: hide the match status column, set
        /// the row colours, hide the columns named by the DesHideColumns setting, then sort.
        /// </summary>
        public override void RefleshDataCompareControlSettings()
        {
            treeList.Columns[DataCompareObject.MatchStatusColumnName].Caption = "匹配状态";
            treeList.Columns[DataCompareObject.MatchStatusColumnName].Visible = false;
            RefleshColor();
            try
            {
                // Captions are separated by semicolons, so 'A;B' hides the columns captioned A and
                // B. Any exception here is logged at debug level, and the sort below still runs.
                String[] captions = Data.Data.Variable["DesHideColumns"].Split(';');
                this.HideColumns(captions);
            }
            catch (Exception ex)
            {
                Plover.Log.LogRecorder.WriteDebug(new Plover.Log.LogMessage("不存在要隐藏的目标数据列"));
            }
            this.OrderColumn();

        }

        /// <summary>
        /// Sorts ascending by the column that the DesSortOrder setting names. A failure is logged
        /// as an error instead of being thrown.
        /// </summary>
        private void OrderColumn()
        {
            try
            {
                treeList.Columns[Data.Data.Variable["DesSortOrder"]].SortOrder = SortOrder.Ascending;
            }
            catch(Exception ex)
            {
                Plover.Log.LogRecorder.WriteError(new Plover.Log.LogMessage("原表排序出现错误。", ex));
            }
        }

        /// <summary>
        /// Hides every column whose caption exactly equals one of the given captions; captions with
        /// no matching column are ignored.
        /// </summary>
        protected override void HideColumns(String[] columnCaptions)
        {
            foreach(string caption in columnCaptions)
            {
                foreach(TreeListColumn column in this.treeList.Columns)
                {
                    if(column.Caption.Equals(caption))
                    {
                        column.Visible = false;
                    }
                }
            }
        }


        /// <summary>
        /// Attaches the popup menu to the tree; on right-click, treeList_MouseDown also focuses the
        /// node under the pointer.
        /// </summary>
        public override void SetPopupMenu(BarManager barManager, PopupMenu popupMenu)
        {
            barManager.SetPopupContextMenu(treeList, popupMenu);
        }

        /// <summary>
        /// 设置数据表格颜色
        /// </summary>
        protected override void RefleshColor()
        {
            // Each match status gets a whole-row style; the colours are stored as ARGB integers in
            // settings, and a missing or non-numeric value throws. The styles of an earlier call
            // are replaced, so a reused control shows the current colours.
            treeList.FormatConditions.Clear();
            StyleFormatCondition autoMatchStyle = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, treeList.Columns["MatchStatus"], null,MatchStatus.AutoMatch);
            autoMatchStyle.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["AutoMatchcBackColor"]));
            autoMatchStyle.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["AutoMatchcForeColor"]));
            autoMatchStyle.ApplyToRow = true;
            treeList.FormatConditions.Add(autoMatchStyle);
            StyleFormatCondition manuMatchStyle = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, treeList.Columns["MatchStatus"], null, MatchStatus.ManuMatch);
            manuMatchStyle.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["ManuMatchBackColor"]));
            manuMatchStyle.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["ManuMatchForeColor"]));
            manuMatchStyle.ApplyToRow = true;
            treeList.FormatConditions.Add(manuMatchStyle);
            StyleFormatCondition multiMatchStyle = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, treeList.Columns["MatchStatus"], null, MatchStatus.MultiMatch);
            multiMatchStyle.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["MultiMatchBackColor"]));
            multiMatchStyle.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["MultiMatchForeColor"]));
            multiMatchStyle.ApplyToRow = true;
            treeList.FormatConditions.Add(multiMatchStyle);
            StyleFormatCondition unMatchStyle = new StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, treeList.Columns["MatchStatus"], null, MatchStatus.UnMatch);
            unMatchStyle.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["UnMatchBackColor"]));
            unMatchStyle.Appearance.ForeColor = Color.FromArgb(Convert.ToInt32(Data.Data.Variable["UnMatchForeColor"]));
            unMatchStyle.ApplyToRow = true;
            treeList.FormatConditions.Add(unMatchStyle);
            // Alpha values of 30 and 60 out of 255 give the selected and focused rows a blue tint
            // of roughly 12% and 24% opacity, so the focused row stands out more.
            treeList.Appearance.SelectedRow.BackColor = Color.FromArgb(30, 0, 0, 240);
            this.treeList.Appearance.FocusedRow.BackColor = Color.FromArgb(60, 0, 0, 240);
        }

        /// <summary>
        /// Returns the rows of all selected nodes in selection order, skipping nodes whose record
        /// is not a DataRowView.
        /// </summary>
        public override DataRow[] GetSelectedRows()
        {
            List<DataRow> selectList = new List<DataRow>();
            DataRowView drwTemp;
            foreach (TreeListNode node in treeList.Selection)
            {
                drwTemp = this.treeList.GetDataRecordByNode(node) as System.Data.DataRowView;
                if (drwTemp != null)
                {
                    selectList.Add(drwTemp.Row);
                }
            }
            return selectList.ToArray();
        }

        /// <summary>
        /// Returns the focused row followed by all its descendants in depth-first order; with no
        /// focused node, an empty array.
        /// </summary>
        public override DataRow[] GetNextChild()
        {
            List<DataRow> rowlist = new List<DataRow>();
            DataRowView drwTemp = this.treeList.GetDataRecordByNode(this.treeList.FocusedNode) as System.Data.DataRowView;
            if (drwTemp != null)
            {
                rowlist.Add(drwTemp.Row);
            }
            if (this.treeList.FocusedNode != null)
            {
                GetChild(this.treeList.FocusedNode, ref rowlist);
            }
            return rowlist.ToArray();
        }

        /// <summary>
        /// Pre-order walk that adds each child's row before its own children. A child without a
        /// DataRowView record is skipped together with its whole subtree.
        /// </summary>
        private void GetChild(TreeListNode node, ref List<DataRow> row)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                DataRowView drwTemp = this.treeList.GetDataRecordByNode(child) as System.Data.DataRowView;
                if (drwTemp != null)
                {
                    row.Add(drwTemp.Row);
                    GetChild(child, ref row);
                }
            }
        }

        /// <summary>
        /// Returns null when the focused node yields no DataRowView record.
        /// </summary>
        public override DataRow GetFocusedRow()
        {
            DataRowView drvTemp = this.treeList.GetDataRecordByNode(this.treeList.FocusedNode) as System.Data.DataRowView;
            if (drvTemp == null)
            {
                return null;
            }
            else return drvTemp.Row;
        }

        /// <summary>
        /// rowHandle is unused. The node is found by matching the tree's ID field against the text
        /// of the row's column named by the IDField setting.
        /// </summary>
        public override void SetFocusedRow(DataRow row, int rowHandle)
        {
            this.treeList.FocusedNode = this.treeList.FindNodeByFieldValue("ID", row[Data.Data.Variable["IDField"]].ToString());
        }

        /// <summary>
        /// 递归获取所有选中项的子项
        /// </summary>
        public override DataRow[] GetCurrentSubRow()
        {
            List<DataRow> rowList = new List<DataRow>();
            List<TreeListNode> nodeList = new List<TreeListNode>();
            // A child already collected under another selected node is passed through, not added
            // again.
            Dictionary<TreeListNode, DataRow> nodeRows = new Dictionary<TreeListNode, DataRow>();
            foreach (TreeListNode node in treeList.Selection)
            {
                this.GetSub(node, rowList, nodeRows);
            }
            return rowList.ToArray();
        }

        /// <summary>
        /// Adds every descendant of node, but not node itself, in pre-order; a node already in
        /// nodeRows is not added again but is still descended into. Example: selecting A and then
        /// its child B, with C under B, yields [B, C]. Selecting B first yields [C, B].
        /// </summary>
        private void GetSub(TreeListNode node, List<DataRow> rowList,Dictionary<TreeListNode,DataRow> nodeRows)
        {

            foreach(TreeListNode curNode in node.Nodes)
            {
                if(nodeRows.ContainsKey(curNode))
                {
                    GetSub(curNode, rowList, nodeRows);
                }
                else
                {
                    DataRow curRow = (this.treeList.GetDataRecordByNode(curNode) as System.Data.DataRowView).Row;
                    rowList.Add(curRow);
                    nodeRows.Add(curNode, curRow);
                    GetSub(curNode, rowList, nodeRows);
                }
            }

        }

        private void treeList_CustomDrawNodeIndicator(object sender, DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventArgs e)
        {
            if (e.IsNodeIndicator)
            {

            }
        }

        /// <summary>
        /// Refits column widths after each expand, since newly shown nodes may need wider columns.
        /// </summary>
        private void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            treeList.BestFitColumns();
        }

        /// <summary>
        /// Left-clicking a node's state button toggles its check mark. Any other button focuses the
        /// node under the pointer, if there is one, without toggling.
        /// </summary>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = treeList.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left)
            {
                if (info.HitInfoType == HitInfoType.StateButton)
                {
                    SetCheckedNode(info.Node, false);
                }
            }
            else
            {
                if (info.Node != null)
                {
                    treeList.SetFocusedNode(info.Node);
                }
            }
        }

    }
}
