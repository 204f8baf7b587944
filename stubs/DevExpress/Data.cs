// Replaces, for this program only, the few DevExpress.Data types (sort order, summary type and the
// selection-changed event) that the grid views of this program use.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { None, Count }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
