// Replaces, for this program only, DevExpress.XtraGrid.Columns: the grid view's columns and their
// collection.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>
    /// A column of a GridView showing the field FieldName. A RepositoryItemCheckEdit in ColumnEdit (or
    /// a bool field) shows a check box; when the column and the view are editable a click toggles it.
    /// </summary>
    public class GridColumn
    {
        internal readonly ColumnCore Core;
        private readonly GridView view;
        private ColumnSortOrder sortOrder;

        internal GridColumn(GridView view)
        {
            this.view = view;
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
            set { Core.FieldName = value ?? ""; view.OnColumnFieldChanged(this); }
        }

        public string Name { get; set; } = "";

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

        /// <summary>Sorts the view by this column (after any column sorted earlier).</summary>
        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; view.OnSortChanged(this); }
        }

        internal void SetSortOrderOnly(ColumnSortOrder value)
        {
            sortOrder = value;
        }

        public RepositoryItem ColumnEdit
        {
            get { return Core.Edit; }
            set { Core.Edit = value; view.OnColumnFieldChanged(this); }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> items = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count { get { return items.Count; } }

        /// <summary>The first column with this field name, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in items) if (c.FieldName == fieldName) return c;
                return null;
            }
        }

        /// <summary>Adds a new, hidden column at index of the collection.</summary>
        public GridColumn Insert(int index)
        {
            GridColumn c = new GridColumn(view);
            c.Visible = false;
            items.Insert(index, c);
            view.OnColumnAdded(c);
            return c;
        }

        internal void Add(GridColumn c)
        {
            items.Add(c);
            view.OnColumnAdded(c);
        }

        public void RemoveAt(int index)
        {
            GridColumn c = items[index];
            items.RemoveAt(index);
            view.OnColumnRemoved(c);
        }

        public void Clear()
        {
            List<GridColumn> old = new List<GridColumn>(items);
            items.Clear();
            view.OnColumnsCleared(old);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
