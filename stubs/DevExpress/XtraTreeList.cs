// Replaces, for this program only, the DevExpress.XtraTreeList tree list: a control that shows the
// rows of a DataView as a tree built from a key and a parent field, with its events, hit information
// and option objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using StyleFormatConditionCollection = DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatConditionCollection;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class CustomDrawNodeIndicatorEventArgs : EventArgs
    {
        /// <summary>
        /// IsNodeIndicator is fixed at true in this stub and the arguments carry no node, bounds or
        /// graphics. In DevExpress, IsNodeIndicator is false for indicator cells that belong to no
        /// node, and handlers get what they need to draw.
        /// </summary>
        public bool IsNodeIndicator { get { return true; } }
    }

    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);

    /// <summary>
    /// Only six hit types exist in this stub, far fewer than the DevExpress enumeration, so code
    /// that tests for any other hit type cannot compile against it.
    /// </summary>
    public enum HitInfoType { None, Cell, Button, StateButton, RowIndicator, Column }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, HitInfoType hitInfoType)
        {
            Node = node;
            HitInfoType = hitInfoType;
        }

        public TreeListNode Node { get; }
        public HitInfoType HitInfoType { get; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Shows the rows of a DataView (or DataTable) as a tree: a row whose ParentFieldName value equals
    /// RootValue, is empty, or names no shown row is a root; the others hang under the row whose
    /// KeyFieldName value is the same text. The nodes are rebuilt when the view's rows change (e.g. its
    /// RowFilter), keeping Tag, expansion, focus and selection of nodes with the same key.
    /// </summary>
    public class TreeList : Control, ISupportInitialize, IGridOwner
    {
        private readonly InnerGrid grid;
        private readonly List<TreeListNode> visible = new List<TreeListNode>();
        private object dataSource;
        private DataView view;
        /// <summary>
        /// The parent field defaults to "PID" in this stub. In DevExpress, ParentFieldName defaults
        /// to "ParentID", so a form that relies on that default finds no parent column here and
        /// shows every row as a root.
        /// </summary>
        private string keyFieldName = "ID", parentFieldName = "PID";
        private object rootValue = "";
        private TreeListColumn sortColumn;
        private bool stateBoxes, buildPending;
        private readonly TreeListNodes nodes = new TreeListNodes();
        private int updating;

        public TreeList()
        {
            grid = new InnerGrid(this);
            grid.Ready = Flush;
            Controls.Add(grid);
            Columns = new TreeListColumnCollection(this);
            FormatConditions = new StyleFormatConditionCollection(() => grid.Invalidate());
        }

        #region settings

        public BorderStyles BorderStyle { get; set; }
        public StyleFormatConditionCollection FormatConditions { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public object SelectImageList { get; set; }
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes
        {
            get { Flush(); return nodes; }
        }

        public string KeyFieldName
        {
            get { return keyFieldName; }
            set { keyFieldName = value; if (view != null) Build(false); }
        }

        public string ParentFieldName
        {
            get { return parentFieldName; }
            set { parentFieldName = value; if (view != null) Build(false); }
        }

        public object RootValue
        {
            get { return rootValue; }
            set { rootValue = value; if (view != null) Build(false); }
        }

        #endregion

        public event NodeEventHandler AfterExpand;
        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;

        /// <summary>A DataView or DataTable; columns are generated from the table if there are none. Null clears.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (view != null) view.ListChanged -= ViewChanged;
                dataSource = value;
                // Only a DataView, or a DataTable through its DefaultView, is bound in this stub.
                // Any other source, which DevExpress would also bind (a list or a BindingSource),
                // leaves view null and builds no nodes.
                view = value as DataView ?? (value as DataTable)?.DefaultView;
                if (view != null && view.Table == null) view = null;
                if (view != null)
                {
                    if (Columns.Count == 0)
                    {
                        foreach (DataColumn dc in view.Table.Columns)
                        {
                            TreeListColumn c = new TreeListColumn(this) { FieldName = dc.ColumnName, Caption = dc.Caption };
                            Columns.Add(c);
                            c.Visible = true;
                        }
                    }
                    foreach (TreeListColumn c in Columns) c.Core.EnsureCheckField(view.Table);
                    view.ListChanged += ViewChanged;
                }
                Build(false);
            }
        }

        /// <summary>The nodes are built as soon as the data source is set; this only settles the columns.</summary>
        public void ForceInitialize()
        {
            Flush();
            grid.EnsureColumns();
        }

        public TreeListNode FocusedNode
        {
            get { Flush(); return grid.FocusedRow >= 0 && grid.FocusedRow < visible.Count ? visible[grid.FocusedRow] : null; }
            set
            {
                Flush();
                if (value == null)
                {
                    grid.SetFocus(-1);
                    return;
                }
                bool opened = false;
                for (TreeListNode p = value.ParentNode; p != null; p = p.ParentNode)
                {
                    if (!p.expanded) { p.expanded = true; opened = true; }
                }
                if (opened) RefreshRows(value, new[] { value });
                else grid.SetFocus(visible.IndexOf(value));
            }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        /// <summary>The selected nodes; the focused node when multi-select is off.</summary>
        public IEnumerable<TreeListNode> Selection
        {
            get { Flush(); return grid.Selected.Where(i => i < visible.Count).Select(i => visible[i]).ToList(); }
        }

        /// <summary>The DataRowView behind the node, or null.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node?.Record;
        }

        /// <summary>The first node (depth first) whose field value has the same text as value, or null.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            Flush();
            if (view == null || !view.Table.Columns.Contains(fieldName)) return null;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return AllNodes(nodes).FirstOrDefault(n => Convert.ToString(n.Record.Row[fieldName], CultureInfo.InvariantCulture) == text);
        }

        /// <summary>What is under a point given in the tree list's client coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            int row;
            ColumnCore col;
            Flush();
            HitPart part = grid.Hit(pt, out row, out col);
            TreeListNode node = row >= 0 && row < visible.Count ? visible[row] : null;
            switch (part)
            {
                case HitPart.Cell: return new TreeListHitInfo(node, HitInfoType.Cell);
                case HitPart.Button: return new TreeListHitInfo(node, HitInfoType.Button);
                case HitPart.StateButton: return new TreeListHitInfo(node, HitInfoType.StateButton);
                case HitPart.RowIndicator: return new TreeListHitInfo(node, HitInfoType.RowIndicator);
                case HitPart.Column: return new TreeListHitInfo(null, HitInfoType.Column);
                default: return new TreeListHitInfo(null, HitInfoType.None);
            }
        }

        public void CollapseAll()
        {
            Flush();
            foreach (TreeListNode n in AllNodes(nodes)) n.expanded = false;
            RefreshRows(FocusedNode, Selection);
        }

        /// <summary>Fits the visible columns to the shown nodes (at most 1000).</summary>
        public void BestFitColumns()
        {
            Flush();
            foreach (TreeListColumn c in Columns)
                if (c.Visible) c.Width = grid.BestWidth(c.Core, 0);
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0) updating--;
            if (updating == 0) grid.Invalidate();
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so settings made between them take effect
        /// at once; for example, setting KeyFieldName after DataSource rebuilds the nodes straight
        /// away. In DevExpress these calls defer initialization until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null) view.ListChanged -= ViewChanged;
            base.Dispose(disposing);
        }

        #region nodes

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in AllNodes(n.Nodes)) yield return c;
            }
        }

        private void ViewChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                Build(true);
            }
            else if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted
                || e.ListChangedType == ListChangedType.ItemMoved)
            {
                // These come in floods when many rows change; the nodes are rebuilt once, on the
                // next message or the next call that needs them.
                if (buildPending) return;
                buildPending = true;
                if (grid.IsHandleCreated) grid.BeginInvoke(new Action(Flush));
            }
            else
            {
                grid.Invalidate();
            }
        }

        private void Flush()
        {
            if (buildPending) Build(true);
        }

        /// <summary>Builds the nodes from the view; with keepState, takes over state from old nodes with the same key.</summary>
        private void Build(bool keepState)
        {
            buildPending = false;
            Dictionary<string, TreeListNode> old = new Dictionary<string, TreeListNode>();
            string focusKey = null;
            HashSet<string> selectedKeys = new HashSet<string>();
            if (keepState)
            {
                foreach (TreeListNode n in AllNodes(nodes))
                    if (n.KeyText != null && !old.ContainsKey(n.KeyText)) old[n.KeyText] = n;
                focusKey = FocusedNode?.KeyText;
                foreach (TreeListNode n in Selection) if (n.KeyText != null) selectedKeys.Add(n.KeyText);
            }

            nodes.List.Clear();
            List<TreeListNode> all = new List<TreeListNode>();
            if (view != null)
            {
                DataTable table = view.Table;
                bool hasKey = table.Columns.Contains(KeyFieldName), hasParent = table.Columns.Contains(ParentFieldName);
                Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
                foreach (DataRowView drv in view)
                {
                    TreeListNode n = new TreeListNode(this, drv);
                    n.KeyText = hasKey ? Convert.ToString(drv[KeyFieldName], CultureInfo.InvariantCulture) : null;
                    if (n.KeyText != null && !byKey.ContainsKey(n.KeyText)) byKey[n.KeyText] = n;
                    TreeListNode before;
                    if (n.KeyText != null && old.TryGetValue(n.KeyText, out before))
                    {
                        n.expanded = before.expanded;
                        n.Tag = before.Tag;
                    }
                    all.Add(n);
                }
                string root = Convert.ToString(RootValue, CultureInfo.InvariantCulture);
                foreach (TreeListNode n in all)
                {
                    TreeListNode parent = null;
                    object pv = hasParent ? n.Record[ParentFieldName] : null;
                    if (pv != null && pv != DBNull.Value)
                    {
                        string text = Convert.ToString(pv, CultureInfo.InvariantCulture);
                        if (text != root) byKey.TryGetValue(text, out parent);
                    }
                    for (TreeListNode p = parent; p != null; p = p.ParentNode)
                        if (p == n) { parent = null; break; }
                    n.ParentNode = parent;
                    (parent != null ? parent.Nodes : nodes).List.Add(n);
                }
                SetLevels(nodes, 0);
                if (sortColumn != null) Sort(nodes);
            }

            TreeListNode focus = null;
            List<TreeListNode> selected = new List<TreeListNode>();
            if (keepState)
            {
                foreach (TreeListNode n in all)
                {
                    if (n.KeyText == null) continue;
                    if (focus == null && n.KeyText == focusKey) focus = n;
                    if (selectedKeys.Contains(n.KeyText)) selected.Add(n);
                }
            }
            else if (nodes.Count > 0)
            {
                focus = nodes[0];
                selected.Add(focus);
            }
            RefreshRows(focus, selected);
        }

        private static void SetLevels(TreeListNodes nodes, int level)
        {
            foreach (TreeListNode n in nodes)
            {
                n.Level = level;
                SetLevels(n.Nodes, level + 1);
            }
        }

        private void Sort(TreeListNodes nodes)
        {
            string field = sortColumn.FieldName;
            if (sortColumn.SortOrder == SortOrder.None || !view.Table.Columns.Contains(field)) return;
            int sign = sortColumn.SortOrder == SortOrder.Descending ? -1 : 1;
            List<TreeListNode> list = nodes.List.OrderBy(n => n.Record.Row[field], Comparer<object>.Create(CompareValues)).ToList();
            if (sign < 0) list.Reverse();
            nodes.List.Clear();
            nodes.List.AddRange(list);
            foreach (TreeListNode n in nodes) Sort(n.Nodes);
        }

        private static int CompareValues(object a, object b)
        {
            bool an = a == null || a == DBNull.Value, bn = b == null || b == DBNull.Value;
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        /// <summary>Lists the shown nodes (children of expanded nodes) as the grid's rows.</summary>
        private void RefreshRows(TreeListNode focus, IEnumerable<TreeListNode> selected)
        {
            List<TreeListNode> sel = selected.ToList();
            visible.Clear();
            AddVisible(nodes);
            Dictionary<TreeListNode, int> index = new Dictionary<TreeListNode, int>();
            for (int i = 0; i < visible.Count; i++) index[visible[i]] = i;
            while (focus != null && !index.ContainsKey(focus)) focus = focus.ParentNode;
            int f = focus != null ? index[focus] : -1;
            List<int> rows = sel.Where(n => n != null && index.ContainsKey(n)).Select(n => index[n]).ToList();
            if (rows.Count == 0 && f >= 0) rows.Add(f);
            grid.SetRows(visible.Count, f, rows);
        }

        private void AddVisible(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                visible.Add(n);
                if (n.expanded) AddVisible(n.Nodes);
            }
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            RefreshRows(FocusedNode, Selection);
            if (node.expanded) AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }

        internal void OnNodeTagChanged(object tag)
        {
            if (tag is CheckState) stateBoxes = true;
            if (updating == 0) grid.Invalidate();
        }

        #endregion

        #region columns

        internal void OnColumnAdded(TreeListColumn c)
        {
            grid.AddColumn(c.Core);
        }

        internal void OnColumnsCleared()
        {
            grid.ClearColumns();
            if (sortColumn != null)
            {
                sortColumn = null;
                Build(true);
            }
        }

        internal void OnColumnFieldChanged(TreeListColumn c)
        {
            c.Core.EnsureCheckField(view?.Table);
            grid.Invalidate();
        }

        internal void OnSortChanged(TreeListColumn c)
        {
            foreach (TreeListColumn o in Columns)
                if (o != c) o.SetSortOrderOnly(SortOrder.None);
            c.SetSortOrderOnly(c.SortOrder);
            sortColumn = c.SortOrder == SortOrder.None ? null : c;
            if (view != null) Build(true);
        }

        #endregion

        #region IGridOwner

        DataRow IGridOwner.RowAt(int row)
        {
            if (row < 0 || row >= visible.Count) return null;
            DataRow r = visible[row].Record?.Row;
            return r == null || r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached ? null : r;
        }

        bool IGridOwner.Editable { get { return OptionsBehavior.Editable; } }
        bool IGridOwner.MultiSelect { get { return OptionsSelection.MultiSelect; } }
        AppearanceObject IGridOwner.FocusedAppearance { get { return Appearance.FocusedRow; } }
        AppearanceObject IGridOwner.SelectedAppearance { get { return Appearance.SelectedRow; } }
        IReadOnlyList<IFormatRule> IGridOwner.FormatRules { get { return FormatConditions.Items; } }

        string IGridOwner.IndicatorText(int row)
        {
            // The event is raised with empty arguments and nothing a handler does is used, since
            // null is returned either way. In DevExpress, a handler draws the indicator cell and
            // can mark the drawing as handled.
            if (row < visible.Count) CustomDrawNodeIndicator?.Invoke(this, new CustomDrawNodeIndicatorEventArgs());
            return null;
        }

        TreeGlyph? IGridOwner.Glyph(int row)
        {
            if (row < 0 || row >= visible.Count) return null;
            TreeListNode n = visible[row];
            return new TreeGlyph
            {
                Level = n.Level,
                HasChildren = n.Nodes.Count > 0,
                Expanded = n.expanded,
                State = stateBoxes ? (n.Tag is CheckState ? (CheckState)n.Tag : CheckState.Unchecked) : (CheckState?)null,
            };
        }

        void IGridOwner.ToggleExpand(int row)
        {
            if (row >= 0 && row < visible.Count) visible[row].Expanded = !visible[row].Expanded;
        }

        /// <summary>A header click sorts by that column, ascending first, then toggling.</summary>
        void IGridOwner.HeaderClicked(ColumnCore column)
        {
            TreeListColumn c = column?.Owner as TreeListColumn;
            if (c != null) c.SortOrder = c.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        }

        void IGridOwner.Mouse(MouseKind kind, MouseEventArgs e)
        {
            switch (kind)
            {
                case MouseKind.Down: OnMouseDown(e); break;
                case MouseKind.Up: OnMouseUp(e); break;
                case MouseKind.Click: OnMouseClick(e); break;
                case MouseKind.DoubleClick: OnMouseDoubleClick(e); break;
            }
        }

        #endregion
    }
}
