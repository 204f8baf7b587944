/*
 * Exposes the tree's checked rows. Each read of CheckList empties the shared checkList buffer and
 * refills it by walking the tree from its roots, so each read returns a fresh array.
 */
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
        private TreeListNode treeListFocusedNode
        {
            get { return this.treeList.FocusedNode; }
        }
        public override DataRow[] CheckList
        {
            get
            {
                // Clearing first is needed because SetCheckList only appends to this list.
                checkList.Clear();
                return SetCheckList(treeList, null);
            }
            set
            {

            }
        }

        List<DataRow> checkList = new List<DataRow>();
    }
}
