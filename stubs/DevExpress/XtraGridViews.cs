// Replaces, for this program only, the DevExpress.XtraGrid views: BaseView, the GridView that shows a
// DataView's rows (focus, selection, sorting, filters, format conditions, layouts) and its event
// arguments and hit information.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view shown by a GridControl.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                if (value != null) value.MainView = this;
                else gridControl = null;
            }
        }

        internal virtual void Attach(GridControl control)
        {
            gridControl = control;
        }

        internal virtual void Detach()
        {
            gridControl = null;
        }

        internal abstract void SetDataSource(object dataSource);

        /// <summary>
        /// Both methods are empty in this stub. In DevExpress, BeginInit holds back the view's
        /// updates until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Column filters; the view shows only rows meeting all of them (and the DataView's own RowFilter).</summary>
    public class ViewFilter
    {
        private readonly Action changed;
        internal readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> Items = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();

        internal ViewFilter(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>Sets the filter of a column, replacing its previous one. A filter the DataView rejects throws and is dropped.</summary>
        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            int i = Items.FindIndex(p => p.Key == column);
            KeyValuePair<GridColumn, ColumnFilterInfo> entry = new KeyValuePair<GridColumn, ColumnFilterInfo>(column, filter);
            KeyValuePair<GridColumn, ColumnFilterInfo> old = i >= 0 ? Items[i] : entry;
            if (i >= 0) Items[i] = entry;
            else Items.Add(entry);
            try
            {
                changed();
            }
            catch
            {
                if (i >= 0) Items[i] = old;
                else Items.RemoveAt(Items.Count - 1);
                changed();
                throw;
            }
        }

        internal string Expression
        {
            get
            {
                List<string> parts = new List<string>();
                foreach (KeyValuePair<GridColumn, ColumnFilterInfo> p in Items)
                    if (p.Value != null && !string.IsNullOrEmpty(p.Value.FilterString)) parts.Add("(" + p.Value.FilterString + ")");
                return string.Join(" AND ", parts);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, RowIndicator, Column }

    /// <summary>
    /// This stub's hit info carries only the hit kind. DevExpress's GridHitInfo also gives the
    /// RowHandle and Column under the point, along with flags such as InRow.
    /// </summary>
    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest)
        {
            HitTest = hitTest;
        }

        public GridHitTest HitTest { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    public class RowIndicatorInfo
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
            Info = new RowIndicatorInfo { IsRowIndicator = true, DisplayText = "" };
        }

        public int RowHandle { get; }
        public RowIndicatorInfo Info { get; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>
    /// Shows the rows of the bound DataView (or DataTable) live. Row handles are indexes of the rows as
    /// shown, i.e. after the DataView's RowFilter, the ActiveFilter and the column sorting; the view
    /// works on its own DataView of the table, so sorting and ActiveFilter do not touch the bound one.
    /// </summary>
    public class GridView : BaseView, IGridOwner
    {
        private const int InvalidHandle = int.MinValue;
        private readonly InnerGrid grid;
        private readonly List<GridColumn> sorted = new List<GridColumn>();
        private DataView source, view;
        private bool applying, resetPending;
        private int lastHandle = InvalidHandle;
        private DataRow lastRow;
        private int indicatorWidth;

        public GridView()
        {
            grid = new InnerGrid(this);
            Columns = new GridColumnCollection(this);
            FormatConditions = new StyleFormatConditionCollection(() => grid.Invalidate());
            ActiveFilter = new ViewFilter(OnFilterChanged);
            grid.Ready = Flush;
            grid.RowFocusChanged += (s, e) => NotifyFocus();
            grid.RowSelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        #region settings

        public BorderStyles BorderStyle { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>Width of the row header; 0 keeps the default.</summary>
        public int IndicatorWidth
        {
            get { return indicatorWidth; }
            set
            {
                indicatorWidth = value;
                if (value > 0) grid.RowHeadersWidth = value;
            }
        }

        /// <summary>How many rows BestFitColumns measures; not positive means all (at most 1000).</summary>
        public int BestFitMaxRowCount { get; set; } = -1;

        public GridColumnCollection Columns { get; }
        public StyleFormatConditionCollection FormatConditions { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public ViewFilter ActiveFilter { get; }

        #endregion

        public event SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public object DataSource
        {
            get { return GridControl?.DataSource; }
        }

        public int RowCount
        {
            get { return view != null ? view.Count : 0; }
        }

        /// <summary>The focused row's handle, or a negative handle when none. Setting raises FocusedRowChanged.</summary>
        public int FocusedRowHandle
        {
            get { Flush(); return grid.FocusedRow >= 0 ? grid.FocusedRow : InvalidHandle; }
            set
            {
                Flush();
                grid.SetFocus(value >= 0 && value < RowCount ? value : -1);
                NotifyFocus();
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (view == null || rowHandle < 0 || rowHandle >= view.Count) return null;
            return view[rowHandle].Row;
        }

        /// <summary>Handles of the selected rows, ascending; the focused row when multi-select is off.</summary>
        public int[] GetSelectedRows()
        {
            Flush();
            return grid.Selected.ToArray();
        }

        /// <summary>The handle of the row at this index of the bound DataTable's Rows, or a negative handle if not shown.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            DataTable table = view?.Table;
            if (table == null || dataSourceIndex < 0 || dataSourceIndex >= table.Rows.Count) return InvalidHandle;
            int handle = IndexOf(table.Rows[dataSourceIndex]);
            return handle >= 0 ? handle : InvalidHandle;
        }

        /// <summary>What is under a point given in the grid control's client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            int row;
            ColumnCore col;
            Flush();
            switch (grid.Hit(pt, out row, out col))
            {
                case HitPart.Cell:
                case HitPart.Button:
                case HitPart.StateButton:
                    return new GridHitInfo(GridHitTest.RowCell);
                case HitPart.RowIndicator:
                    return new GridHitInfo(GridHitTest.RowIndicator);
                case HitPart.Column:
                    return new GridHitInfo(GridHitTest.Column);
                default:
                    return new GridHitInfo(GridHitTest.None);
            }
        }

        public void BestFitColumns()
        {
            Flush();
            foreach (GridColumn c in Columns)
                if (c.Visible) c.Width = grid.BestWidth(c.Core, BestFitMaxRowCount);
        }

        #region layout

        /// <summary>Writes one line per column: field name, visible index, width, sort order, sort position.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The layout is written as tab-separated text lines, not the XML that DevExpress
            // writes. The two formats cannot read each other's streams, and only column
            // visibility, order, width and sorting are kept.
            StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false), 1024, true);
            foreach (GridColumn c in Columns)
            {
                w.WriteLine(string.Join("\t", c.FieldName, c.VisibleIndex.ToString(CultureInfo.InvariantCulture),
                    c.Width.ToString(CultureInfo.InvariantCulture), ((int)c.SortOrder).ToString(CultureInfo.InvariantCulture),
                    sorted.IndexOf(c).ToString(CultureInfo.InvariantCulture)));
            }
            w.Flush();
        }

        /// <summary>Applies a layout written by SaveLayoutToStream to the columns with the same field names; other lines are ignored.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            List<Tuple<GridColumn, int, int, ColumnSortOrder, int>> entries = new List<Tuple<GridColumn, int, int, ColumnSortOrder, int>>();
            using (StreamReader r = new StreamReader(stream, Encoding.UTF8, true, 1024, true))
            {
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    string[] p = line.Split('\t');
                    int vi, width, so, si;
                    if (p.Length < 5 || !int.TryParse(p[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out vi)
                        || !int.TryParse(p[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                        || !int.TryParse(p[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out so)
                        || !int.TryParse(p[4], NumberStyles.Integer, CultureInfo.InvariantCulture, out si)) continue;
                    GridColumn c = Columns[p[0]];
                    if (c != null) entries.Add(Tuple.Create(c, vi, width, (ColumnSortOrder)so, si));
                }
            }
            if (entries.Count == 0) return;
            foreach (var e in entries)
            {
                e.Item1.Width = e.Item3;
                if (e.Item2 < 0) e.Item1.Visible = false;
            }
            foreach (var e in entries.Where(x => x.Item2 >= 0).OrderBy(x => x.Item2)) e.Item1.VisibleIndex = e.Item2;
            foreach (GridColumn c in sorted) c.SetSortOrderOnly(ColumnSortOrder.None);
            sorted.Clear();
            foreach (var e in entries.Where(x => x.Item4 != ColumnSortOrder.None).OrderBy(x => x.Item5))
            {
                e.Item1.SetSortOrderOnly(e.Item4);
                sorted.Add(e.Item1);
            }
            SortChanged();
        }

        #endregion

        #region binding

        internal override void Attach(GridControl control)
        {
            base.Attach(control);
            if (grid.Parent != control)
            {
                grid.Parent?.Controls.Remove(grid);
                control.Controls.Add(grid);
                grid.ContextMenuStrip = control.ContextMenuStrip;
            }
            SetDataSource(control.DataSource);
        }

        internal override void Detach()
        {
            grid.Parent?.Controls.Remove(grid);
            base.Detach();
        }

        internal override void SetDataSource(object dataSource)
        {
            Unbind();
            DataView src = dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;
            if (src != null && src.Table != null)
            {
                source = src;
                view = new DataView(src.Table);
                if (Columns.Count == 0)
                {
                    foreach (DataColumn dc in src.Table.Columns)
                    {
                        GridColumn c = new GridColumn(this) { FieldName = dc.ColumnName, Caption = dc.Caption, Name = "col" + dc.ColumnName };
                        Columns.Add(c);
                        c.Visible = true;
                    }
                }
                foreach (GridColumn c in Columns) c.Core.EnsureCheckField(src.Table);
                ApplyView();
                source.ListChanged += SourceChanged;
                view.ListChanged += ViewChanged;
            }
            ResetRows(true);
        }

        private void Unbind()
        {
            if (source != null) source.ListChanged -= SourceChanged;
            if (view != null)
            {
                view.ListChanged -= ViewChanged;
                view.Dispose();
            }
            source = null;
            view = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unbind();
                grid.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Gives the own DataView the bound view's filter plus ActiveFilter, and the column sorting.</summary>
        private void ApplyView()
        {
            string filter = source.RowFilter ?? "";
            string active = ActiveFilter.Expression;
            if (active.Length > 0) filter = filter.Length > 0 ? "(" + filter + ") AND " + active : active;
            string sort = string.Join(", ", sorted.Where(c => view.Table.Columns.Contains(c.FieldName))
                .Select(c => "[" + c.FieldName.Replace("]", "\\]") + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
            if (sort.Length == 0) sort = source.Sort ?? "";
            applying = true;
            try
            {
                if (view.RowStateFilter != source.RowStateFilter) view.RowStateFilter = source.RowStateFilter;
                if (view.RowFilter != filter) view.RowFilter = filter;
                if (view.Sort != sort) view.Sort = sort;
            }
            finally { applying = false; }
        }

        private void SourceChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.Reset || view == null) return;
            ApplyView();
            ResetRows(false);
        }

        private void ViewChanged(object sender, ListChangedEventArgs e)
        {
            if (applying) return;
            if (e.ListChangedType == ListChangedType.Reset)
            {
                ResetRows(false);
            }
            else if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted
                || e.ListChangedType == ListChangedType.ItemMoved)
            {
                // These come in floods when many rows change (e.g. match states under a filter on
                // them); the rows are reset once, on the next message or the next call that needs it.
                if (resetPending) return;
                resetPending = true;
                if (grid.IsHandleCreated) grid.BeginInvoke(new Action(Flush));
            }
            else
            {
                grid.Invalidate();
            }
        }

        private void Flush()
        {
            if (resetPending) ResetRows(false);
        }

        /// <summary>After the rows changed: keeps the focused data row focused if still shown, otherwise the nearest handle.</summary>
        private void ResetRows(bool first)
        {
            resetPending = false;
            int count = RowCount;
            int focus = !first && lastRow != null ? IndexOf(lastRow) : -1;
            if (focus < 0 && count > 0) focus = first ? 0 : Math.Min(Math.Max(lastHandle, 0), count - 1);
            grid.SetRows(count, focus, focus >= 0 ? new[] { focus } : new int[0]);
            NotifyFocus();
        }

        private int IndexOf(DataRow row)
        {
            if (view == null) return -1;
            for (int i = 0; i < view.Count; i++)
                if (view[i].Row == row) return i;
            return -1;
        }

        /// <summary>Raises FocusedRowChanged when the focused handle or the row behind it changed.</summary>
        private void NotifyFocus()
        {
            int handle = FocusedRowHandle;
            DataRow row = GetDataRow(handle);
            if (handle == lastHandle && row == lastRow) return;
            lastHandle = handle;
            lastRow = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        #endregion

        #region columns

        internal void OnColumnAdded(GridColumn c)
        {
            grid.AddColumn(c.Core);
        }

        internal void OnColumnRemoved(GridColumn c)
        {
            grid.RemoveColumn(c.Core);
            bool filtered = ActiveFilter.Items.RemoveAll(p => p.Key == c) > 0;
            if ((sorted.Remove(c) || filtered) && view != null)
            {
                ApplyView();
                ResetRows(false);
            }
        }

        internal void OnColumnsCleared(List<GridColumn> old)
        {
            grid.ClearColumns();
            bool changed = sorted.Count > 0 || ActiveFilter.Items.Count > 0;
            sorted.Clear();
            ActiveFilter.Items.Clear();
            if (changed && view != null)
            {
                ApplyView();
                ResetRows(false);
            }
        }

        internal void OnColumnFieldChanged(GridColumn c)
        {
            c.Core.EnsureCheckField(view?.Table);
            grid.Invalidate();
        }

        internal void OnSortChanged(GridColumn c)
        {
            sorted.Remove(c);
            if (c.SortOrder != ColumnSortOrder.None) sorted.Add(c);
            SortChanged();
        }

        private void SortChanged()
        {
            foreach (GridColumn c in Columns)
                c.Core.SetGlyph(c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None);
            if (view == null) return;
            ApplyView();
            ResetRows(false);
        }

        private void OnFilterChanged()
        {
            if (view == null) return;
            ApplyView();
            ResetRows(false);
        }

        #endregion

        #region IGridOwner

        DataRow IGridOwner.RowAt(int row)
        {
            DataRow r = GetDataRow(row);
            return r == null || r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached ? null : r;
        }

        bool IGridOwner.Editable { get { return OptionsBehavior.Editable; } }
        bool IGridOwner.MultiSelect { get { return OptionsSelection.MultiSelect; } }
        AppearanceObject IGridOwner.FocusedAppearance { get { return Appearance.FocusedRow; } }
        AppearanceObject IGridOwner.SelectedAppearance { get { return Appearance.SelectedRow; } }
        IReadOnlyList<IFormatRule> IGridOwner.FormatRules { get { return FormatConditions.Items; } }

        string IGridOwner.IndicatorText(int row)
        {
            // Only the DisplayText that a handler sets is used. DevExpress's event arguments also
            // carry Graphics, Bounds and Handled so a handler can paint the indicator itself, but
            // this stub offers no painting.
            RowIndicatorCustomDrawEventHandler handler = CustomDrawRowIndicator;
            if (handler == null) return null;
            RowIndicatorCustomDrawEventArgs e = new RowIndicatorCustomDrawEventArgs(row);
            handler(this, e);
            return e.Info.DisplayText;
        }

        /// <summary>
        /// This stub never shows group rows, so there is no glyph and expanding does nothing.
        /// DevExpress's GridView can group rows by columns and show expand buttons for each group.
        /// </summary>
        TreeGlyph? IGridOwner.Glyph(int row)
        {
            return null;
        }

        void IGridOwner.ToggleExpand(int row)
        {
        }

        /// <summary>A header click sorts by that column alone, ascending first, then toggling.</summary>
        void IGridOwner.HeaderClicked(ColumnCore column)
        {
            GridColumn c = column?.Owner as GridColumn;
            if (c == null) return;
            ColumnSortOrder next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (GridColumn o in sorted) o.SetSortOrderOnly(ColumnSortOrder.None);
            sorted.Clear();
            c.SetSortOrderOnly(next);
            sorted.Add(c);
            SortChanged();
        }

        void IGridOwner.Mouse(MouseKind kind, MouseEventArgs e)
        {
            GridControl?.RaiseMouse(kind, e);
        }

        #endregion
    }
}
