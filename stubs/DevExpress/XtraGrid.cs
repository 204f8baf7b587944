// Replaces, for this program only, the DevExpress.XtraGrid grid control and the small types around it
// (format conditions, group summaries, column filters, navigator and level-tree settings).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Hosts its MainView (a GridView, which draws through an inner DataGridView) and holds the
    /// DataSource, a DataView or DataTable. Mouse events on the rows are raised as this control's own.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private BaseView mainView;
        private object dataSource;

        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public bool UseEmbeddedNavigator { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                mainView?.Attach(this);
            }
        }

        /// <summary>A DataView or DataTable; null clears the grid.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.SetDataSource(value);
            }
        }

        internal void RaiseMouse(MouseKind kind, MouseEventArgs e)
        {
            switch (kind)
            {
                case MouseKind.Down: OnMouseDown(e); break;
                case MouseKind.Up: OnMouseUp(e); break;
                case MouseKind.Click: OnMouseClick(e); break;
                case MouseKind.DoubleClick: OnMouseDoubleClick(e); break;
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            foreach (Control c in Controls) c.ContextMenuStrip = ContextMenuStrip;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    /// <summary>Navigator settings; only held, no navigator is shown.</summary>
    public class GridEmbeddedNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string Name { get; set; }
        public string TextStringFormat { get; set; }
    }

    public enum FormatConditionEnum { None, Equal }

    /// <summary>
    /// Colours rows (ApplyToRow) or cells of Column whose value equals Value1. Numbers and enum values
    /// compare as numbers. A condition without a column does nothing.
    /// </summary>
    public class StyleFormatCondition : IFormatRule
    {
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1)
        {
            Condition = condition;
            Column = column;
            Value1 = value1;
        }

        public FormatConditionEnum Condition { get; set; }
        public GridColumn Column { get; set; }
        public object Value1 { get; set; }
        public bool ApplyToRow { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        ColumnCore IFormatRule.RuleColumn { get { return Column?.Core; } }
    }

    public class StyleFormatConditionCollection
    {
        private readonly List<StyleFormatCondition> items = new List<StyleFormatCondition>();
        private readonly Action changed;

        internal StyleFormatConditionCollection(Action changed)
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

        public void Clear()
        {
            items.Clear();
            changed();
        }
    }

    /// <summary>Held only: the grid shows no group rows.</summary>
    public class GridGroupSummaryItem
    {
        public string FieldName { get; set; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        public string ShowInGroupColumnFooterName { get; set; }
    }

    public class GridGroupSummaryItemCollection
    {
        private readonly List<GridGroupSummaryItem> items = new List<GridGroupSummaryItem>();

        public GridGroupSummaryItem Add()
        {
            GridGroupSummaryItem item = new GridGroupSummaryItem();
            items.Add(item);
            return item;
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    /// <summary>A filter in DataView RowFilter syntax, e.g. "Amount>'100'".</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString;
        }

        public string FilterString { get; }
    }
}
