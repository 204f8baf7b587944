// Replaces, for this program only, the DevExpress.Utils tool-tip types and the horizontal
// alignment enum. The designers fill these in; they only hold their values.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>A line of a rich tool tip.</summary>
    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    /// <summary>A tool tip made of a title and text lines; held for the designer only.</summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }
}
