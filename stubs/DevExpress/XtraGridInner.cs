// Replaces, for this program only, the drawing and mouse core that DevExpress's grid view and tree
// list share: a DataGridView in virtual mode that paints the owner's rows itself (format-condition
// colours, selection, row indicators, tree glyphs, check boxes) and keeps focus and selection as row
// indexes that the owner reads.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    /// <summary>What the tree column shows in front of a row's text.</summary>
    internal struct TreeGlyph
    {
        public int Level;
        public bool HasChildren;
        public bool Expanded;
        public CheckState? State;
    }

    internal enum HitPart { None, Cell, RowIndicator, Column, Button, StateButton }

    internal enum MouseKind { Down, Up, Click, DoubleClick }

    /// <summary>A style format condition as the inner grid evaluates it.</summary>
    internal interface IFormatRule
    {
        FormatConditionEnum Condition { get; }
        ColumnCore RuleColumn { get; }
        object Value1 { get; }
        bool ApplyToRow { get; }
        AppearanceObject Appearance { get; }
    }

    /// <summary>The grid view or tree list that the inner grid shows.</summary>
    internal interface IGridOwner
    {
        DataRow RowAt(int row);
        bool Editable { get; }
        bool MultiSelect { get; }
        AppearanceObject FocusedAppearance { get; }
        AppearanceObject SelectedAppearance { get; }
        IReadOnlyList<IFormatRule> FormatRules { get; }
        string IndicatorText(int row);
        TreeGlyph? Glyph(int row);
        void ToggleExpand(int row);
        void HeaderClicked(ColumnCore column);
        void Mouse(MouseKind kind, MouseEventArgs e);
    }

    /// <summary>The part of a grid or tree list column that lives in the inner grid.</summary>
    internal sealed class ColumnCore
    {
        internal readonly object Owner;
        internal readonly DataGridViewTextBoxColumn Col;
        internal InnerGrid Grid;
        internal string FieldName = "";
        internal RepositoryItem Edit;
        internal Func<bool> AllowEdit = () => true;
        private string caption = "";

        internal ColumnCore(object owner)
        {
            Owner = owner;
            Col = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.Programmatic, Width = 75, Tag = this };
        }

        internal string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Col.HeaderText = caption; }
        }

        internal bool Visible
        {
            get { return Col.Visible; }
            set { Col.Visible = value; Grid?.Invalidate(); }
        }

        internal int Width
        {
            get { return Col.Width; }
            set { Col.Width = Math.Max(value, Col.MinimumWidth); }
        }

        internal int VisibleIndex
        {
            get { return Grid != null ? Grid.VisibleIndexOf(this) : (Visible ? 0 : -1); }
            set
            {
                if (value < 0) { Visible = false; return; }
                Visible = true;
                Grid?.MoveColumn(this, value);
            }
        }

        internal bool ShowsCheck(DataTable table)
        {
            if (Edit is RepositoryItemCheckEdit) return true;
            return table != null && table.Columns.Contains(FieldName) && table.Columns[FieldName].DataType == typeof(bool);
        }

        /// <summary>A check column whose field the table lacks gets a bool column of that name.</summary>
        internal void EnsureCheckField(DataTable table)
        {
            if (table == null || !(Edit is RepositoryItemCheckEdit) || string.IsNullOrEmpty(FieldName)) return;
            if (!table.Columns.Contains(FieldName))
                table.Columns.Add(new DataColumn(FieldName, typeof(bool)) { DefaultValue = false });
        }

        internal void SetGlyph(SortOrder order)
        {
            Col.HeaderCell.SortGlyphDirection = order;
        }
    }

    /// <summary>
    /// A virtual-mode DataGridView that paints every data cell itself from the owner's rows. Focus and
    /// selection are kept here as row indexes (FocusedRow, Selected); the DataGridView's own current cell
    /// and selection are read back only after user input and are otherwise overwritten from these.
    /// </summary>
    internal sealed class InnerGrid : DataGridView
    {
        private const int Indent = 16;
        private readonly IGridOwner owner;
        private readonly List<ColumnCore> order = new List<ColumnCore>();
        private bool columnsDirty, applyQueued, pushing, pushQueued, ready;
        private int count, input;

        internal int FocusedRow = -1;
        internal SortedSet<int> Selected = new SortedSet<int>();
        internal event EventHandler RowFocusChanged;
        internal event EventHandler RowSelectionChanged;

        /// <summary>Called once the control has a handle, for work the owner put off until then.</summary>
        internal Action Ready;

        internal InnerGrid(IGridOwner owner)
        {
            this.owner = owner;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            ShowCellToolTips = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            DoubleBuffered = true;
            Dock = DockStyle.Fill;
        }

        /// <summary>The first visible column; it carries the tree glyphs.</summary>
        internal ColumnCore TreeColumn
        {
            get
            {
                foreach (ColumnCore c in order) if (c.Visible) return c;
                return null;
            }
        }

        #region columns

        internal void AddColumn(ColumnCore c)
        {
            c.Grid = this;
            order.Add(c);
            ColumnsChanged();
        }

        internal void RemoveColumn(ColumnCore c)
        {
            order.Remove(c);
            c.Grid = null;
            ColumnsChanged();
        }

        internal void ClearColumns()
        {
            foreach (ColumnCore c in order) c.Grid = null;
            order.Clear();
            ColumnsChanged();
        }

        internal int VisibleIndexOf(ColumnCore c)
        {
            if (!c.Visible) return -1;
            int i = 0;
            foreach (ColumnCore o in order)
            {
                if (o == c) return i;
                if (o.Visible) i++;
            }
            return -1;
        }

        /// <summary>Puts the column before the visible column now at visibleIndex, or last.</summary>
        internal void MoveColumn(ColumnCore c, int visibleIndex)
        {
            order.Remove(c);
            int pos = order.Count, seen = 0;
            for (int i = 0; i < order.Count; i++)
            {
                if (!order[i].Visible) continue;
                if (seen == visibleIndex) { pos = i; break; }
                seen++;
            }
            order.Insert(pos, c);
            ColumnsChanged();
        }

        private void ColumnsChanged()
        {
            columnsDirty = true;
            if (IsHandleCreated && !applyQueued)
            {
                applyQueued = true;
                BeginInvoke(new Action(() => { applyQueued = false; if (!IsDisposed) EnsureColumns(); }));
            }
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the DataGridView's columns in display order. Mono's DisplayIndex handling is not
        /// reliable, so the order is given by the order of the column collection itself.
        /// </summary>
        internal void EnsureColumns()
        {
            if (!columnsDirty) return;
            columnsDirty = false;
            pushing = true;
            try
            {
                Columns.Clear();
                foreach (ColumnCore c in order) Columns.Add(c.Col);
            }
            finally { pushing = false; }
            EnsureRows(false);
            Push();
        }

        /// <summary>
        /// Gives the DataGridView as many (virtual) rows as there are rows to show. Mono creates an
        /// object per row and cell, and removes rows one by one slowly, so rows are kept when the count
        /// does not change and a large shrink starts from an empty grid. force starts from empty always.
        /// </summary>
        private void EnsureRows(bool force)
        {
            if (Columns.Count == 0 || (!force && RowCount == count)) return;
            pushing = true;
            try
            {
                int old = RowCount;
                if (force || (count < old && (old - count) * 4 >= old + count)) RowCount = 0;
                RowCount = count;
            }
            finally { pushing = false; }
        }

        #endregion

        #region rows, focus and selection

        /// <summary>Sets how many rows there are and which are focused and selected.</summary>
        internal void SetRows(int rowCount, int focus, IEnumerable<int> selected)
        {
            count = Math.Max(rowCount, 0);
            EnsureColumns();
            EnsureRows(false);
            Apply(focus, selected, true);
        }

        /// <summary>Focuses one row (or none, for a negative index) and makes it the only selected row.</summary>
        internal void SetFocus(int row)
        {
            Apply(row, row >= 0 ? new[] { row } : new int[0], true);
        }

        private void Apply(int focus, IEnumerable<int> selected, bool push)
        {
            if (focus < 0 || focus >= count) focus = -1;
            SortedSet<int> sel = new SortedSet<int>();
            foreach (int i in selected) if (i >= 0 && i < count) sel.Add(i);
            bool focusChanged = focus != FocusedRow, selectionChanged = !sel.SetEquals(Selected);
            FocusedRow = focus;
            Selected = sel;
            if (push) Push();
            Invalidate();
            if (focusChanged) RowFocusChanged?.Invoke(this, EventArgs.Empty);
            if (selectionChanged) RowSelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Copies FocusedRow and Selected into the DataGridView's current cell and selection.</summary>
        private void Push()
        {
            if (columnsDirty || Columns.Count == 0 || RowCount != count) return;
            pushing = true;
            try
            {
                MultiSelect = owner.MultiSelect;
                // The current cell is set only once the grid is laid out: Mono scrolls to it, and a
                // scroll done while the grid has no size stays wrong after it gets one.
                if (IsHandleCreated && ready)
                {
                    ColumnCore first = TreeColumn;
                    if (FocusedRow >= 0 && first != null && first.Col.Index >= 0)
                    {
                        if (CurrentCell == null || CurrentCell.RowIndex != FocusedRow)
                            CurrentCell = this[first.Col.Index, FocusedRow];
                    }
                    else if (CurrentCell != null)
                    {
                        CurrentCell = null;
                    }
                }
                ClearSelection();
                foreach (int r in Selected) if (r < RowCount) Rows[r].Selected = true;
            }
            catch (InvalidOperationException) { }
            catch (ArgumentException) { }
            finally { pushing = false; }
        }

        /// <summary>Reads the DataGridView's current cell and selection after user input.</summary>
        private void Pull()
        {
            if (columnsDirty || RowCount != count) return;
            int f = CurrentCell != null ? CurrentCell.RowIndex : -1;
            List<int> sel = new List<int>();
            if (MultiSelect)
                foreach (DataGridViewRow r in SelectedRows) sel.Add(r.Index);
            else if (f >= 0)
                sel.Add(f);
            Apply(f, sel, false);
        }

        /// <summary>The DataGridView moved its current cell or selection by itself: put ours back.</summary>
        private void QueuePush()
        {
            if (pushing || input > 0 || pushQueued || !IsHandleCreated) return;
            pushQueued = true;
            BeginInvoke(new Action(() => { pushQueued = false; if (!IsDisposed) Push(); }));
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            QueuePush();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            QueuePush();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ready = false;
            EnsureColumns();
            BeginInvoke(new Action(() =>
            {
                if (IsDisposed) return;
                Ready?.Invoke();
                // Mono places its scroll bars only when laid out after the handle exists.
                PerformLayout();
                ready = true;
                Push();
            }));
        }

        #endregion

        #region input

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EnsureColumns();
            MultiSelect = owner.MultiSelect;
            input++;
            try { base.OnMouseDown(e); }
            finally { input--; }
            Pull();
            if (e.Button == MouseButtons.Left) ClickAction(e.Location);
            owner.Mouse(MouseKind.Down, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None) { base.OnMouseMove(e); return; }
            input++;
            try { base.OnMouseMove(e); }
            finally { input--; }
            Pull();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            input++;
            try { base.OnMouseUp(e); }
            finally { input--; }
            Pull();
            owner.Mouse(MouseKind.Up, e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            owner.Mouse(MouseKind.Click, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            owner.Mouse(MouseKind.DoubleClick, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            MultiSelect = owner.MultiSelect;
            input++;
            try { base.OnKeyDown(e); }
            finally { input--; }
            Pull();
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            MultiSelect = owner.MultiSelect;
            input++;
            try { return base.ProcessDataGridViewKey(e); }
            finally { input--; Pull(); }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count)
                owner.HeaderClicked(Columns[e.ColumnIndex].Tag as ColumnCore);
        }

        /// <summary>A left click on an expand button toggles the node; on an editable check cell, the value.</summary>
        private void ClickAction(Point p)
        {
            int row;
            ColumnCore col;
            HitPart part = Hit(p, out row, out col);
            if (part == HitPart.Button)
            {
                owner.ToggleExpand(row);
            }
            else if (part == HitPart.Cell && col != null && owner.Editable && col.AllowEdit())
            {
                DataRow r = owner.RowAt(row);
                if (r != null && col.ShowsCheck(r.Table) && r.Table.Columns.Contains(col.FieldName))
                    r[col.FieldName] = !IsTrue(r[col.FieldName]);
            }
        }

        internal HitPart Hit(Point p, out int row, out ColumnCore col)
        {
            EnsureColumns();
            row = -1;
            col = null;
            HitTestInfo h = HitTest(p.X, p.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.ColumnHeader:
                    if (h.ColumnIndex >= 0 && h.ColumnIndex < Columns.Count) col = Columns[h.ColumnIndex].Tag as ColumnCore;
                    return HitPart.Column;
                case DataGridViewHitTestType.RowHeader:
                    if (h.RowIndex < 0 || h.RowIndex >= count) return HitPart.None;
                    row = h.RowIndex;
                    return HitPart.RowIndicator;
                case DataGridViewHitTestType.Cell:
                    if (h.RowIndex < 0 || h.RowIndex >= count || h.ColumnIndex < 0 || h.ColumnIndex >= Columns.Count) return HitPart.None;
                    row = h.RowIndex;
                    col = Columns[h.ColumnIndex].Tag as ColumnCore;
                    TreeGlyph? g = owner.Glyph(row);
                    if (g != null && col != null && col == TreeColumn)
                    {
                        Rectangle button, state, rest;
                        TreeLayout(GetCellDisplayRectangle(h.ColumnIndex, row, false), g.Value, out button, out state, out rest);
                        if (g.Value.HasChildren && button.Contains(p)) return HitPart.Button;
                        if (state.Contains(p)) return HitPart.StateButton;
                    }
                    return HitPart.Cell;
            }
            return HitPart.None;
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureColumns();
            base.OnPaint(e);
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            DataRow row = owner.RowAt(e.RowIndex);
            ColumnCore col = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex].Tag as ColumnCore : null;
            if (row != null && col != null && row.Table.Columns.Contains(col.FieldName)) e.Value = CellText(row[col.FieldName]);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= count)
            {
                base.OnCellPainting(e);
                return;
            }
            if (e.ColumnIndex < 0) PaintIndicator(e);
            else PaintCell(e);
            e.Handled = true;
        }

        private void PaintIndicator(DataGridViewCellPaintingEventArgs e)
        {
            // The indicator here shows only its background, border and the owner's text. The
            // DevExpress row indicator also draws a glyph marking the focused row, which this stub
            // leaves out.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
            string text = owner.IndicatorText(e.RowIndex);
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(e.Graphics, text, Font, e.CellBounds, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        private void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.CellBounds;
            ColumnCore col = Columns[e.ColumnIndex].Tag as ColumnCore;
            DataRow row = owner.RowAt(e.RowIndex);

            Color back = SystemColors.Window, fore = SystemColors.WindowText;
            if (row != null) ApplyRules(row, col, ref back, ref fore);
            AppearanceObject highlight = e.RowIndex == FocusedRow ? owner.FocusedAppearance
                : Selected.Contains(e.RowIndex) ? owner.SelectedAppearance : null;
            if (highlight != null)
            {
                Color hb = highlight.BackColor.IsEmpty ? SystemColors.Highlight : highlight.BackColor;
                back = Blend(hb, back);
                if (!highlight.ForeColor.IsEmpty) fore = highlight.ForeColor;
                else if (hb.A == 255) fore = SystemColors.HighlightText;
            }
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            using (Pen p = new Pen(GridColor))
            {
                g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }

            Rectangle content = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            if (col != null && col == TreeColumn)
            {
                TreeGlyph? tg = owner.Glyph(e.RowIndex);
                if (tg != null)
                {
                    Rectangle button, state;
                    TreeLayout(content, tg.Value, out button, out state, out content);
                    if (tg.Value.HasChildren) DrawExpander(g, button, tg.Value.Expanded);
                    if (tg.Value.State != null) DrawCheck(g, state, tg.Value.State.Value);
                }
            }
            if (row == null || col == null || content.Width <= 0) return;

            object v = row.Table.Columns.Contains(col.FieldName) ? row[col.FieldName] : null;
            if (col.ShowsCheck(row.Table))
            {
                DrawCheck(g, content, IsTrue(v) ? CheckState.Checked : CheckState.Unchecked);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (IsNumber(v)) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, CellText(v), Font, Rectangle.Inflate(content, -2, 0), fore, flags);
        }

        /// <summary>The last condition that matches the row wins, so conditions added later override older ones.</summary>
        private void ApplyRules(DataRow row, ColumnCore cell, ref Color back, ref Color fore)
        {
            IReadOnlyList<IFormatRule> rules = owner.FormatRules;
            for (int i = rules.Count - 1; i >= 0; i--)
            {
                IFormatRule rule = rules[i];
                ColumnCore rc = rule.RuleColumn;
                // Only Equal conditions take effect in this stub. DevExpress grids also evaluate
                // other FormatConditionEnum kinds, such as Greater, Less, Between and Expression,
                // which this stub's enum does not define.
                if (rule.Condition != FormatConditionEnum.Equal || rc == null || !row.Table.Columns.Contains(rc.FieldName)) continue;
                if (!rule.ApplyToRow && (cell == null || cell.FieldName != rc.FieldName)) continue;
                if (!ValuesEqual(row[rc.FieldName], rule.Value1)) continue;
                Color b = rule.Appearance.BackColor, f = rule.Appearance.ForeColor;
                if (!b.IsEmpty) back = Blend(b, back);
                if (!f.IsEmpty && f.A > 0) fore = f;
                return;
            }
        }

        private static void TreeLayout(Rectangle cell, TreeGlyph t, out Rectangle button, out Rectangle state, out Rectangle rest)
        {
            int x = cell.X + t.Level * Indent;
            button = new Rectangle(x, cell.Y, Indent, cell.Height);
            x += Indent;
            state = Rectangle.Empty;
            if (t.State != null)
            {
                state = new Rectangle(x, cell.Y, Indent, cell.Height);
                x += Indent;
            }
            rest = new Rectangle(x, cell.Y, Math.Max(0, cell.Right - x), cell.Height);
        }

        private static void DrawExpander(Graphics g, Rectangle slot, bool expanded)
        {
            Rectangle box = new Rectangle(slot.X + (slot.Width - 9) / 2, slot.Y + (slot.Height - 9) / 2, 8, 8);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box);
            int mx = box.X + 4, my = box.Y + 4;
            g.DrawLine(Pens.Black, box.X + 2, my, box.Right - 2, my);
            if (!expanded) g.DrawLine(Pens.Black, mx, box.Y + 2, mx, box.Bottom - 2);
        }

        private static void DrawCheck(Graphics g, Rectangle area, CheckState state)
        {
            const int size = 13;
            if (area.Width < size || area.Height < size) return;
            Rectangle box = new Rectangle(area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            if (state == CheckState.Indeterminate) g.FillRectangle(Brushes.Gray, Rectangle.Inflate(box, -3, -3));
        }

        /// <summary>Paints a possibly transparent colour over an opaque one.</summary>
        private static Color Blend(Color top, Color bottom)
        {
            if (top.A == 255) return top;
            double a = top.A / 255.0;
            return Color.FromArgb(
                (int)(top.R * a + bottom.R * (1 - a)),
                (int)(top.G * a + bottom.G * (1 - a)),
                (int)(top.B * a + bottom.B * (1 - a)));
        }

        #endregion

        #region best fit

        /// <summary>The width that shows the caption and the text of the first maxRows rows (all when not positive, at most 1000).</summary>
        internal int BestWidth(ColumnCore c, int maxRows)
        {
            EnsureColumns();
            int width = TextRenderer.MeasureText(c.Caption, ColumnHeadersDefaultCellStyle.Font ?? Font).Width + 20;
            int n = Math.Min(count, maxRows > 0 ? maxRows : 1000);
            bool tree = c == TreeColumn;
            for (int i = 0; i < n; i++)
            {
                DataRow row = owner.RowAt(i);
                if (row == null) continue;
                int w;
                if (c.ShowsCheck(row.Table)) w = 20;
                else w = TextRenderer.MeasureText(CellText(row.Table.Columns.Contains(c.FieldName) ? row[c.FieldName] : null), Font).Width + 8;
                if (tree)
                {
                    TreeGlyph? g = owner.Glyph(i);
                    if (g != null) w += (g.Value.Level + 1 + (g.Value.State != null ? 1 : 0)) * Indent;
                }
                if (w > width) width = w;
            }
            return width;
        }

        #endregion

        #region values

        internal static string CellText(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        internal static bool IsTrue(object v)
        {
            if (v is bool) return (bool)v;
            if (v == null || v == DBNull.Value) return false;
            try { return Convert.ToBoolean(v, CultureInfo.InvariantCulture); }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
        }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float
                || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        private static bool TryNumber(object v, out decimal d)
        {
            d = 0;
            try
            {
                if (v is Enum) { d = Convert.ToInt64(v, CultureInfo.InvariantCulture); return true; }
                if (IsNumber(v)) { d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return true; }
            }
            catch (OverflowException) { return false; }
            string s = v as string;
            return s != null && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Equality for format conditions: numbers (and enum values) compare as numbers, so an int
        /// column matches an enum value; anything else compares as text.
        /// </summary>
        internal static bool ValuesEqual(object cell, object value)
        {
            if (cell == DBNull.Value) cell = null;
            if (value == DBNull.Value) value = null;
            if (cell == null || value == null) return cell == null && value == null;
            if (cell.Equals(value)) return true;
            decimal a, b;
            if ((value is Enum || IsNumber(value) || IsNumber(cell)) && TryNumber(cell, out a) && TryNumber(value, out b)) return a == b;
            return string.Equals(Convert.ToString(cell, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
