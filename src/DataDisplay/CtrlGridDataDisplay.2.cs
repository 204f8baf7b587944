using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using ZENROVIA.Plover.Log;
using ZENROVIA.Plover.Forms.MessageBox;


namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
    /// <summary>
    /// 数据显示控件
    /// </summary>
    public partial class CtrlGridDataDisplay
  {
  }
}
