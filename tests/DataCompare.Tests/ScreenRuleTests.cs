/*
 * Checks the screen branches that the job tests rest on: the match-state filters of the main and
 * review screens, and the factory's choice of target display. It also covers save and open
 * returning nothing when refused or cancelled, and a reopened comparison's read-only properties.
 * For each filter option, Meets computes the expected rows independently. These are compared, in
 * table order, with each DataTable's DefaultView after the combo box is set. So the screens pass
 * only if they filter through DefaultView.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Audit.DataCompare.RelationExamineFrom;
using Xunit;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>The branches of the screens that the jobs rest on.</summary>
    public class ScreenRuleTests
    {
        /// <summary>
        /// The filter options in the order the loop tries them. The first shows all rows.
        /// </summary>
        private static readonly string[] Options =
        {
            "显示全部数据", "只显示匹配后的数据", "只显示未匹配的数据", "只显示自动匹配的数据", "只显示手动匹配的数据", "只显示多匹配的数据"
        };

        /// <summary>
        /// Matched-only means any state except UnMatch, so auto, manual and multi matches all
        /// count. Any other option, including show-all, passes every row.
        /// </summary>
        private static bool Meets(string option, MatchStatus status)
        {
            switch (option)
            {
                case "只显示匹配后的数据": return status != MatchStatus.UnMatch;
                case "只显示未匹配的数据": return status == MatchStatus.UnMatch;
                case "只显示自动匹配的数据": return status == MatchStatus.AutoMatch;
                case "只显示手动匹配的数据": return status == MatchStatus.ManuMatch;
                case "只显示多匹配的数据": return status == MatchStatus.MultiMatch;
                default: return true;
            }
        }

        /// <summary>For each option, the shown rows of the view are exactly those in that state.</summary>
        private static void AssertEachOptionFilters(ComboBox filter, DataTable table)
        {
            // Starts on another option so that setting Options[0] inside the loop is a real change
            // of selection.
            filter.SelectedItem = Options[1];
            foreach (string option in Options)
            {
                filter.SelectedItem = option;
                string[] expected = table.Rows.Cast<DataRow>().Where(r => Meets(option, Screen.Status(r))).Select(r => r[0].ToString()).ToArray();
                // Compared in table order, so the view must not reorder the rows.
                Assert.Equal(expected, table.DefaultView.Cast<DataRowView>().Select(v => v.Row[0].ToString()).ToArray());
            }
        }

        [Fact]
        public void MatchStateFiltersOfBothScreensShowEachState()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                // Relating P2026005 to FZ010 from the source menu gives the tables a manually made
                // match next to the automatic ones.
                screen.FocusSrc("P2026005");
                screen.FocusDes("FZ010");
                screen.SrcMenuClick("关联");
                ComboBox mainFilter = Ui.Editor<ComboBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "cboFilter"));
                AssertEachOptionFilters(mainFilter, screen.Data.Data.SrcDataTable);
                AssertEachOptionFilters(mainFilter, screen.Data.Data.DesDataTable);

                FrmRelationExamine review = Ui.Show(new FrmRelationExamine());
                // The review form gets the main screen's data object directly, so both filters are
                // checked against the same tables.
                Ui.Field<DataCompareObject>(review, "dataCompareObj").Data = screen.Data.Data;
                ComboBox reviewFilter = Ui.Editor<ComboBox>(review, Ui.Field<BarEditItem>(review, "rComDisplayFilter"));
                AssertEachOptionFilters(reviewFilter, screen.Data.Data.SrcDataTable);
                AssertEachOptionFilters(reviewFilter, screen.Data.Data.DesDataTable);
            });
        }

        [Fact]
        public void TargetControlFallsBackToTheGridForAnUnknownType()
        {
            Ui.Run(() =>
            {
                // With no comparison, the factory still returns a control, and its Data is null.
                Assert.Null(ControlFactory.CreateDesDisplayControl(null).Data);

                DataCompareObject compare = new DataCompareObject();
                // A type name that does not resolve makes the factory fall back to the grid
                // display, still bound to the comparison.
                compare.Data.Variable["DesDisplayControlType"] = "ZENROVIA.Audit.DataCompare.DataDisplay.NoSuchDisplay";
                CtrlBaseDataDisplay fallback = ControlFactory.CreateDesDisplayControl(compare);
                Assert.IsType<CtrlGridDataDisplay>(fallback);
                Assert.Same(compare, fallback.Data);

                // A resolvable full type name is created as that type.
                compare.Data.Variable["DesDisplayControlType"] = typeof(CtrlTreeDataDisplay).FullName;
                Assert.IsType<CtrlTreeDataDisplay>(ControlFactory.CreateDesDisplayControl(compare));
            });
        }

        [Fact]
        public void SaveAndOpenReturnNothingWhenRefusedOrCancelled()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                IOperations operations = screen.Form.OperationsHandler;
                // No Dialogs object is live here, so a save with no comparison must return false
                // without showing a dialog.
                Assert.False(operations.Save(null));

                // One Cancel is queued for each call. Pending of 0 afterwards shows that both
                // answers were used.
                Dialogs dialogs = new Dialogs().Then(DialogResult.Cancel).Then(DialogResult.Cancel);
                using (dialogs)
                {
                    Assert.False(operations.Save(screen.Data));
                    Assert.Null(operations.Open());
                }
                Assert.Equal(0, dialogs.Pending);
            });
        }

        [Fact]
        public void PropertiesOfAnOpenedComparisonAreOnlyShown()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                // The GUID keeps the saved name distinct from earlier runs, so the open dialog's
                // list can select it.
                string name = "属性-" + System.Guid.NewGuid().ToString("N");
                using (new Dialogs().Then(dialog =>
                {
                    Screen.Fill(dialog, "txtName", name);
                    Ui.Press(dialog, "btnOK");
                }))
                {
                    Ui.Click(screen.Form, "保存");
                }
                using (new Dialogs().Then(dialog =>
                {
                    Ui.Find<ListBox>(dialog, "lstFiles").SelectedItem = name;
                    Ui.Press(dialog, "btnOK");
                }))
                {
                    Ui.Click(screen.Form, "打开");
                }
                // The match count after reopening, compared again after the properties dialog to
                // show that viewing properties changes nothing.
                int matches = screen.Data.Data.MatchedDataTable.Rows.Count;

                Dialogs dialogs = new Dialogs().Then(properties =>
                {
                    TextBox budgetDepartment = Ui.Find<TextBox>(properties, "txtBudgetDepartName");
                    // For an opened comparison the department name can only be read.
                    Assert.True(budgetDepartment.ReadOnly);
                    Ui.Press(properties, "btnOK");
                });
                using (dialogs)
                {
                    Ui.Click(screen.Form, "属性");
                }

                // Only the properties dialog appeared.
                Assert.Single(dialogs.Shown);
                Assert.Equal(matches, screen.Data.Data.MatchedDataTable.Rows.Count);
            });
        }
    }
}
