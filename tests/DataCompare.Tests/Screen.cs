/*
 * Wraps the main comparison form so tests can work it as a user would. New shows the form and
 * clicks a create caption; a queued answer runs the wizard, leaving a new comparison loaded. The
 * properties reach the form's non-public fields by name through Ui.Field, reading them again on
 * every access. Rows are found by the value in their first column. Focusing goes through the grid
 * view or tree, and DoEvents then lets the form's focus handlers run before the caller acts.
 * Service is resolved from the service factory on each access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Audit.DataCompare.UIForm;
using ZENROVIA.Plover.Protocol;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>
    /// The main screen as the user works it: a comparison made through the wizard, rows focused in
    /// either table, right-click menus.
    /// </summary>
    internal sealed class Screen
    {
        /// <summary>
        /// Captions of the toolbar items that start a new comparison; New takes one of them.
        /// </summary>
        public const string NewSubject = "新建";
        public const string NewAccount = "新建预算项目与会计辅助核算项目关联";

        public readonly FrmDataCompareDisplay Form;

        public Screen()
        {
            Form = Ui.Show(new FrmDataCompareDisplay());
        }

        /// <summary>A new comparison made with the wizard, for department 001 and its 2026 book 01.</summary>
        public static Screen New(string menuCaption)
        {
            Screen screen = new Screen();
            // Clicking the caption raises the modal wizard, and the queued answer fills it and
            // finishes. The Dialogs object stops answering once the click has returned.
            using (new Dialogs().Then(Wizard("2026", "001", "01")))
            {
                Ui.Click(screen.Form, menuCaption);
            }
            return screen;
        }

        public static Action<Form> Wizard(string year, string department, string book)
        {
            return wizard =>
            {
                // The year is used for both the budget and the account side, and the two
                // department names are fixed.
                Fill(wizard, "txtBudgetYear", year);
                Fill(wizard, "txtBudgetDepartName", "财政局");
                Fill(wizard, "txtAccountYear", year);
                Fill(wizard, "txtAccountDepartValue", department);
                Fill(wizard, "txtAccountDepartName", "财政局机关");
                Fill(wizard, "txtAccountValue", book);
                // Both buttons must exist on the wizard form, because Press finds them with
                // Single.
                Ui.Press(wizard, "btnNext");
                Ui.Press(wizard, "btnFinish");
            };
        }

        public static void Fill(Control root, string textBoxName, string text)
        {
            Ui.Find<TextBox>(root, textBoxName).Text = text;
        }

        public static IDataCompareService Service
        {
            // The factory's budget common service is cast to IDataCompareService, so the cast
            // throws if that object does not implement it.
            get { return (IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>(); }
        }

        /// <summary>
        /// Each property reads its field afresh, so a comparison replaced by opening a file is seen
        /// at once.
        /// </summary>
        public DataCompareObject Data { get { return Ui.Field<DataCompareObject>(Form, "dataCompare"); } }
        public GridView SrcView { get { return Ui.Field<GridView>(Form, "grvSrc"); } }
        public GridControl SrcGrid { get { return Ui.Field<GridControl>(Form, "grdSrc"); } }
        public CtrlBaseDataDisplay Des { get { return Ui.Field<CtrlBaseDataDisplay>(Form, "m_DesDisplayControl"); } }
        public PopupMenu SrcMenu { get { return Ui.Field<PopupMenu>(Form, "popupMenuSrc"); } }
        public PopupMenu DesMenu { get { return Ui.Field<PopupMenu>(Form, "popupMenuDes"); } }

        public DataRow Src(string key)
        {
            return Row(Data.Data.SrcDataTable, key);
        }

        public DataRow Dest(string key)
        {
            return Row(Data.Data.DesDataTable, key);
        }

        /// <summary>The row whose first column (the code) is key.</summary>
        public static DataRow Row(DataTable table, string key)
        {
            // Single throws when no row, or more than one row, has that code.
            return table.Rows.Cast<DataRow>().Single(r => r[0].ToString() == key);
        }

        public static MatchStatus Status(DataRow row)
        {
            // The status column's value is cast to int and then to the enum, so a DBNull value
            // throws.
            return (MatchStatus)(int)row[DataCompareObject.MatchStatusColumnName];
        }

        /// <summary>Clicks the source row, which becomes the focused and selected row.</summary>
        public void FocusSrc(string key)
        {
            FocusRow(SrcView, Data.Data.SrcDataTable, key);
        }

        /// <summary>Clicks the target row, in the grid or the tree.</summary>
        public void FocusDes(string key)
        {
            // The target control differs per comparison. A tree is focused on the node whose ID
            // field equals key; anything else is treated as a grid with a gridView field.
            if (Des is CtrlTreeDataDisplay)
            {
                DevExpress.XtraTreeList.TreeList tree = Ui.Field<DevExpress.XtraTreeList.TreeList>(Des, "treeList");
                tree.SetFocusedNode(tree.FindNodeByFieldValue("ID", key));
            }
            else
            {
                FocusRow(Ui.Field<GridView>(Des, "gridView"), Data.Data.DesDataTable, key);
            }
            // Lets the focus-change handlers run before the caller clicks a menu.
            Application.DoEvents();
        }

        private static void FocusRow(GridView view, DataTable table, string key)
        {
            // Example: if P2026005 is at table index 4, this focuses the view's handle for index
            // 4, not handle 4 itself.
            view.FocusedRowHandle = view.GetRowHandle(table.Rows.IndexOf(Row(table, key)));
            Application.DoEvents();
        }

        public void SrcMenuClick(string caption)
        {
            Ui.ClickMenu(SrcMenu, SrcGrid, caption);
        }

        public void DesMenuClick(string caption)
        {
            Ui.ClickMenu(DesMenu, Des, caption);
        }

        /// <summary>The fore colour the source grid gives auto-matched rows: its last condition for them.</summary>
        public Color AutoMatchForeColor()
        {
            // The condition collection's items are read through its non-public Items property by
            // reflection. As the summary says, the last condition whose Value1 equals AutoMatch
            // supplies the colour.
            object conditions = SrcView.FormatConditions;
            IEnumerable<StyleFormatCondition> added = (IEnumerable<StyleFormatCondition>)conditions.GetType()
                .GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(conditions);
            return added.Last(c => Convert.ToInt32(c.Value1) == (int)MatchStatus.AutoMatch).Appearance.ForeColor;
        }

        /// <summary>The keys of the target rows that the target's view shows now.</summary>
        public string[] ShownDes()
        {
            // Sorted, so comparisons do not depend on the view's order.
            return Data.Data.DesDataTable.DefaultView.Cast<DataRowView>().Select(v => v.Row[0].ToString()).OrderBy(k => k).ToArray();
        }
    }
}
