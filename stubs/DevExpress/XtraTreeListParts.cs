// Replaces, for this program only, the parts of DevExpress.XtraTreeList that a tree list is made of:
// nodes, columns and style format conditions.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node for one row of the bound DataView.</summary>
    public class TreeListNode
    {
        private readonly TreeList tree;
        private object tag;
        internal bool expanded;
        internal readonly DataRowView Record;
        internal string KeyText;
        internal int Level;

        internal TreeListNode(TreeList tree, DataRowView record)
        {
            this.tree = tree;
            Record = record;
        }

        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListNode ParentNode { get; internal set; }

        /// <summary>Free for the caller; a CheckState here is shown as a check box in front of the node.</summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; tree.OnNodeTagChanged(value); }
        }

        /// <summary>Setting it shows or hides the child nodes; expanding raises the tree's AfterExpand.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                tree.OnNodeExpandedChanged(this);
            }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();

        public int Count { get { return List.Count; } }

        public TreeListNode this[int index] { get { return List[index]; } }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>
    /// A column of a TreeList showing the field FieldName. A RepositoryItemCheckEdit in ColumnEdit (or
    /// a bool field) shows a check box; when the column and the tree are editable a click toggles it.
    /// </summary>
    public class TreeListColumn
    {
        internal readonly ColumnCore Core;
        private readonly TreeList tree;
        private SortOrder sortOrder;

        internal TreeListColumn(TreeList tree)
        {
            this.tree = tree;
            Core = new ColumnCore(this);
            Core.AllowEdit = () => OptionsColumn.AllowEdit;
        }

        public string Caption
        {
            get { return Core.Caption; }
            set { Core.Caption = value; }
        }

        public string FieldName
        {
            get { return Core.FieldName; }
            set { Core.FieldName = value ?? ""; tree.OnColumnFieldChanged(this); }
        }

        public bool Visible
        {
            get { return Core.Visible; }
            set { Core.Visible = value; }
        }

        /// <summary>Position among the visible columns; -1 when hidden. Setting it shows the column there.</summary>
        public int VisibleIndex
        {
            get { return Core.VisibleIndex; }
            set { Core.VisibleIndex = value; }
        }

        public int Width
        {
            get { return Core.Width; }
            set { Core.Width = value; }
        }

        /// <summary>Sorts sibling nodes by this column; the column sorted last decides.</summary>
        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; tree.OnSortChanged(this); }
        }

        internal void SetSortOrderOnly(SortOrder value)
        {
            sortOrder = value;
            Core.SetGlyph(value);
        }

        public RepositoryItem ColumnEdit
        {
            get { return Core.Edit; }
            set { Core.Edit = value; tree.OnColumnFieldChanged(this); }
        }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> items = new List<TreeListColumn>();
        private readonly TreeList tree;

        internal TreeListColumnCollection(TreeList tree)
        {
            this.tree = tree;
        }

        public int Count { get { return items.Count; } }

        /// <summary>The first column with this field name, or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in items) if (c.FieldName == fieldName) return c;
                return null;
            }
        }

        /// <summary>Adds a new, hidden column at index of the collection.</summary>
        public TreeListColumn Insert(int index)
        {
            TreeListColumn c = new TreeListColumn(tree);
            c.Visible = false;
            items.Insert(index, c);
            tree.OnColumnAdded(c);
            return c;
        }

        internal void Add(TreeListColumn c)
        {
            items.Add(c);
            tree.OnColumnAdded(c);
        }

        public void Clear()
        {
            items.Clear();
            tree.OnColumnsCleared();
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    /// <summary>
    /// Colours nodes (ApplyToRow) or cells of Column whose value equals Value1. Numbers and enum values
    /// compare as numbers. A condition without a column does nothing.
    /// </summary>
    public class StyleFormatCondition : IFormatRule
    {
        public StyleFormatCondition()
        {
        }

        public StyleFormatCondition(FormatConditionEnum condition, TreeListColumn column, object tag, object value1)
        {
            Condition = condition;
            Column = column;
            Value1 = value1;
        }

        public FormatConditionEnum Condition { get; set; }
        public TreeListColumn Column { get; set; }
        public object Value1 { get; set; }
        public bool ApplyToRow { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        ColumnCore IFormatRule.RuleColumn { get { return Column?.Core; } }
    }

    public class StyleFormatConditionCollection
    {
        private readonly List<StyleFormatCondition> items = new List<StyleFormatCondition>();
        private readonly System.Action changed;

        internal StyleFormatConditionCollection(System.Action changed)
        {
            this.changed = changed;
        }

        internal IReadOnlyList<StyleFormatCondition> Items { get { return items; } }

        public int Add(StyleFormatCondition condition)
        {
            items.Add(condition);
            changed();
            return items.Count - 1;
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            items.AddRange(conditions);
            changed();
        }

        public void Clear()
        {
            items.Clear();
            changed();
        }
    }
}
