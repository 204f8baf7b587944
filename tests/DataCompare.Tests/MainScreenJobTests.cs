/*
 * Drives the main comparison screen as a user does, one test per job: new comparisons, save and
 * open, refresh, properties, automatic, manual and child-subject links, unlinking, locating, the
 * match-state, word and review filters, colours and submitting. Each body runs inside Ui.Run. A
 * Dialogs object gets one handler or DialogResult per dialog the next clicks should open, in the
 * order they open, and is disposed around those clicks; the tests then read the dialog texts from
 * Shown and the unused answers from Pending. Screen.New with NewSubject starts from a subject
 * comparison whose target is a tree, and with NewAccount from an account comparison whose target
 * is a grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ZENROVIA.Audit.DataCompare.DataDisplay;
using ZENROVIA.Audit.DataCompare.UIForm;
using ZENROVIA.Audit.Utils.Common.PersonSpace;
using Xunit;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>One test for each job of the main screen, run as the user runs it.</summary>
    public class MainScreenJobTests
    {
        [Fact]
        public void NewComparisonRefusesAnEmptyFieldThenShowsBothTables()
        {
            Ui.Run(() =>
            {
                Screen screen = new Screen();
                // Two answers are queued: the wizard handler for the first dialog, then OK for the
                // message that follows it.
                Dialogs dialogs = new Dialogs()
                    .Then(wizard =>
                    {
                        Screen.Fill(wizard, "txtAccountDepartValue", "001");
                        Screen.Fill(wizard, "txtAccountDepartName", "财政局机关");
                        Screen.Fill(wizard, "txtBudgetDepartName", "财政局");
                        Ui.Press(wizard, "btnNext");
                        // The account value box must be visible after the first Next, or the step
                        // did not advance.
                        Assert.True(Ui.Find<TextBox>(wizard, "txtAccountValue").Visible);
                        Screen.Fill(wizard, "txtAccountValue", "01");
                        Ui.Press(wizard, "btnNext");
                        Ui.Press(wizard, "btnFinish");
                    })
                    .Then(DialogResult.OK);
                using (dialogs)
                {
                    Ui.Click(screen.Form, Screen.NewSubject);
                }

                // Shown[1] is the second dialog's text, the request to enter a ledger number,
                // closed by the queued OK; the asserts after it find the comparison opened anyway
                // with a tree for the target.
                Assert.Equal("请输入账簿编号。", dialogs.Shown[1]);
                Assert.IsType<CtrlTreeDataDisplay>(screen.Des);
                // 11 source rows are on view, 17 target rows are loaded, and no source row is
                // matched yet.
                Assert.Equal(11, screen.SrcView.RowCount);
                Assert.Equal(17, screen.Data.Data.DesDataTable.Rows.Count);
                Assert.All(screen.Data.Data.SrcDataTable.Rows.Cast<DataRow>(), r => Assert.Equal(MatchStatus.UnMatch, Screen.Status(r)));
                // The target tab's title ends with the department name typed into the wizard
                // followed by the ledger title.
                Assert.EndsWith("财政局机关2026年会计账簿", Ui.Field<XtraTabPage>(screen.Form, "tpDes").Text);

                // A second new comparison on the same screen replaces the first: the target turns
                // from a tree into a grid, the source name becomes 预算项目 and the target holds 10
                // rows.
                using (new Dialogs().Then(Screen.Wizard("2026", "002", "01")))
                {
                    Ui.Click(screen.Form, Screen.NewAccount);
                }
                Assert.IsType<CtrlGridDataDisplay>(screen.Des);
                Assert.Equal("预算项目", screen.Data.SrcName);
                Assert.Equal(10, screen.Data.Data.DesDataTable.Rows.Count);
            });
        }

        [Fact]
        public void SaveAndOpenBringBackMatchesLayoutAndFilter()
        {
            Ui.Run(() =>
            {
                // Starts from a matched account comparison and changes three things the saved file
                // must keep: a column width, the match filter and the matches themselves.
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                screen.SrcView.Columns["项目名称"].Width = 222;
                Ui.Editor<ComboBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "cboFilter")).SelectedItem = "只显示匹配后的数据";
                // A fresh Guid in the name keeps each run from finding a file saved by an earlier
                // one.
                string name = "保存-" + Guid.NewGuid().ToString("N");
                using (new Dialogs().Then(dialog =>
                {
                    // The save dialog proposes a name joined by hyphens from the year, department
                    // and ledger title; the test replaces it with its own.
                    Assert.Equal("2026-财政局机关-财政局机关2026年会计账簿", Ui.Find<TextBox>(dialog, "txtName").Text);
                    Screen.Fill(dialog, "txtName", name);
                    Ui.Press(dialog, "btnOK");
                }))
                {
                    Ui.Click(screen.Form, "保存");
                }
                // The comparison is written to Space.RootFolder as the chosen name plus .dcc.
                Assert.True(File.Exists(Path.Combine(Space.RootFolder, name + ".dcc")));
                int matches = screen.Data.Data.MatchedDataTable.Rows.Count;

                // A second screen opens the file by picking the saved name in the open dialog's
                // list.
                Screen opened = new Screen();
                using (new Dialogs().Then(dialog =>
                {
                    Ui.Find<ListBox>(dialog, "lstFiles").SelectedItem = name;
                    Ui.Press(dialog, "btnOK");
                }))
                {
                    Ui.Click(opened.Form, "打开");
                }

                // NotSame shows the opened comparison is a new object built from the file, so the
                // asserts that follow test what was written rather than the object still in
                // memory.
                Assert.NotSame(screen.Data, opened.Data);
                Assert.Equal(matches, opened.Data.Data.MatchedDataTable.Rows.Count);
                // P2026002 is multi-matched again, the filter choice comes back, only 5 source
                // rows are on view under it, and the column width is again 222.
                Assert.Equal(MatchStatus.MultiMatch, Screen.Status(opened.Src("P2026002")));
                Assert.Equal("只显示匹配后的数据", Ui.Field<BarEditItem>(opened.Form, "cboFilter").EditValue);
                Assert.Equal(5, opened.SrcView.RowCount);
                Assert.Equal(222, opened.SrcView.Columns["项目名称"].Width);
            });
        }

        [Fact]
        public void RefreshAsksThenClearsTheMatches()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                Ui.Click(screen.Form, "自动匹配");
                Assert.NotEqual(0, screen.Data.Data.MatchedDataTable.Rows.Count);

                // The only dialog is the warning that refreshing clears existing matches, answered
                // Yes; afterwards no link remains, every source row is UnMatch and all 11 show.
                Dialogs dialogs = new Dialogs().Then(DialogResult.Yes);
                using (dialogs)
                {
                    Ui.Click(screen.Form, "刷新");
                }

                Assert.Equal("刷新数据将清空已有的匹配结果，是否继续？", dialogs.Shown.Single());
                Assert.Equal(0, screen.Data.Data.MatchedDataTable.Rows.Count);
                Assert.All(screen.Data.Data.SrcDataTable.Rows.Cast<DataRow>(), r => Assert.Equal(MatchStatus.UnMatch, Screen.Status(r)));
                Assert.Equal(11, screen.SrcView.RowCount);
            });
        }

        [Fact]
        public void PropertiesOfANewComparisonApplyAfterConfirmation()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                Ui.Click(screen.Form, "自动匹配");
                Dialogs dialogs = new Dialogs()
                    .Then(properties =>
                    {
                        // For a new comparison the budget department name is still editable; it is
                        // changed and confirmed, and the second dialog, the warning that changing
                        // properties clears the matches, is answered Yes.
                        TextBox budgetDepartment = Ui.Find<TextBox>(properties, "txtBudgetDepartName");
                        Assert.Equal("财政局", budgetDepartment.Text);
                        Assert.False(budgetDepartment.ReadOnly);
                        budgetDepartment.Text = "审计处";
                        Ui.Press(properties, "btnOK");
                    })
                    .Then(DialogResult.Yes);
                using (dialogs)
                {
                    Ui.Click(screen.Form, "属性");
                }

                Assert.Equal("改变属性将清空已有的匹配结果，是否继续？", dialogs.Shown[1]);
                // The new name reaches the Variable table under AccountBudget.BudgetDepartName and
                // the source tab title, and the matches made before are gone.
                Assert.Equal("审计处", screen.Data.Data.Variable["AccountBudget.BudgetDepartName"]);
                Assert.Equal("2026-审计处", Ui.Field<XtraTabPage>(screen.Form, "tpSrc").Text);
                Assert.Equal(0, screen.Data.Data.MatchedDataTable.Rows.Count);
            });
        }

        [Fact]
        public void AutoMatchMarksSingleAndMultipleMatches()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                Ui.Click(screen.Form, "自动匹配");

                // 30101 finds one target and is AutoMatch, 30201 finds several and is MultiMatch,
                // 30107 finds none; the linked target 51010201 is marked AutoMatch too, 9 links
                // exist in all, and auto-matched text defaults to green.
                Assert.Equal(MatchStatus.AutoMatch, Screen.Status(screen.Src("30101")));
                Assert.Equal(MatchStatus.MultiMatch, Screen.Status(screen.Src("30201")));
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Src("30107")));
                Assert.Equal(MatchStatus.AutoMatch, Screen.Status(screen.Dest("51010201")));
                Assert.Equal(9, screen.Data.Data.MatchedDataTable.Rows.Count);
                Assert.Equal(Color.Green.ToArgb(), screen.AutoMatchForeColor().ToArgb());
            });
        }

        [Fact]
        public void ManualLinkFromTheMenuAndADuplicateIsRefused()
        {
            Ui.Run(() =>
            {
                // A manual link needs one focused row on each side before 关联 is chosen from the
                // source menu; both rows then show ManuMatch.
                Screen screen = Screen.New(Screen.NewAccount);
                screen.FocusSrc("P2026005");
                screen.FocusDes("FZ010");
                screen.SrcMenuClick("关联");

                Assert.Equal(MatchStatus.ManuMatch, Screen.Status(screen.Src("P2026005")));
                Assert.Equal(MatchStatus.ManuMatch, Screen.Status(screen.Dest("FZ010")));

                // Linking the same pair again from the target menu brings up the message that the
                // link already exists, closed with OK, and the link count stays at 1.
                Dialogs dialogs = new Dialogs().Then(DialogResult.OK);
                using (dialogs)
                {
                    screen.DesMenuClick("关联");
                }
                Assert.Equal("数据关联已经存在", dialogs.Shown.Single());
                Assert.Equal(1, screen.Data.Data.MatchedDataTable.Rows.Count);
            });
        }

        [Fact]
        public void UnlinkRemovesOneLinkAtOnceAndTheTickedOnesOfSeveral()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                // P2026001 has a single link, so 取消关联 removes it without asking and both of its
                // rows return to UnMatch.
                screen.FocusSrc("P2026001");
                screen.SrcMenuClick("取消关联");
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Src("P2026001")));
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Dest("FZ001")));

                // P2026002 has two links, so 取消关联 opens a list of both; only FZ002 is ticked, so
                // only that link goes.
                screen.FocusSrc("P2026002");
                Dialogs dialogs = new Dialogs().Then(dialog =>
                {
                    DataTable shown = Ui.Find<CtrlGridDelData>(dialog).DataSource;
                    Assert.Equal(2, shown.Rows.Count);
                    Screen.Row(shown, "FZ002")["Checked"] = true;
                    Ui.Press(dialog, "btnOK");
                });
                using (dialogs)
                {
                    screen.SrcMenuClick("取消关联");
                }

                // Pending of 0 shows the list dialog did open and used its handler; FZ003 keeps
                // its link, so P2026002 falls back to AutoMatch.
                Assert.Equal(0, dialogs.Pending);
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Dest("FZ002")));
                Assert.Equal(MatchStatus.AutoMatch, Screen.Status(screen.Dest("FZ003")));
                Assert.Equal(MatchStatus.AutoMatch, Screen.Status(screen.Src("P2026002")));
            });
        }

        [Fact]
        public void LocateFocusesTheLinkedRowsOneAfterAnother()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                // The target grid's own view, whose focused row shows where locating went.
                GridView desView = Ui.Field<GridView>(screen.Des, "gridView");
                screen.FocusSrc("P2026002");

                // The first 定位 warns that locating lifts the data filter for the moment and is
                // answered Yes.
                Dialogs dialogs = new Dialogs().Then(DialogResult.Yes);
                using (dialogs)
                {
                    screen.SrcMenuClick("定位");
                }
                Assert.Equal("定位时将暂时屏蔽数据过滤，是否继续？", dialogs.Shown.Single());
                string first = desView.GetDataRow(desView.FocusedRowHandle)[0].ToString();
                screen.SrcMenuClick("定位");
                string second = desView.GetDataRow(desView.FocusedRowHandle)[0].ToString();

                // Two locates from P2026002 focus its two targets in turn; the keys are sorted, so
                // the test does not depend on which comes first.
                Assert.Equal(new[] { "FZ002", "FZ003" }, new[] { first, second }.OrderBy(k => k));

                // From the target side, locating FZ003 focuses its source P2026002.
                screen.FocusDes("FZ003");
                screen.DesMenuClick("定位");
                Assert.Equal("P2026002", screen.SrcView.GetDataRow(screen.SrcView.FocusedRowHandle)[0]);
            });
        }

        [Fact]
        public void TreeTargetLinksAndUnlinksAllChildrenOfANode()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                screen.FocusSrc("30107");
                screen.FocusDes("500101");
                // The tree menu offers 关联下级科目 for a parent node such as 500101.
                Assert.Contains("关联下级科目", Ui.MenuCaptions(screen.DesMenu, screen.Des));

                screen.DesMenuClick("关联下级科目");
                // The source is linked to the node's three children, not to the node: 30107
                // becomes MultiMatch while 500101 stays UnMatch.
                Assert.Equal(MatchStatus.MultiMatch, Screen.Status(screen.Src("30107")));
                Assert.Equal(new[] { "50010101", "50010102", "50010103" },
                    screen.Data.GetRelationDataRows(screen.Src("30107")).Select(r => r[0].ToString()).OrderBy(k => k));
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Dest("500101")));

                // 取消关联下级科目 removes all of those links, leaving no link in the comparison.
                screen.DesMenuClick("取消关联下级科目");
                Assert.Equal(MatchStatus.UnMatch, Screen.Status(screen.Src("30107")));
                Assert.Equal(0, screen.Data.Data.MatchedDataTable.Rows.Count);

                // With only manual matches shown, GetNextChild of the tree returns nothing.
                Ui.Editor<ComboBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "cboFilter")).SelectedItem = "只显示手动匹配的数据";
                Assert.Empty(screen.Des.GetNextChild());
            });
        }

        [Fact]
        public void MatchStateFilterShowsOnlyThatStateOnBothTables()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                ComboBox filter = Ui.Editor<ComboBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "cboFilter"));

                // Each choice applies to both tables: the multi-match filter leaves P2026002 and
                // P2026007 as sources, the unmatched filter leaves FZ006 and FZ010 as targets and
                // 4 sources, and showing all brings back the 10 targets.
                filter.SelectedItem = "只显示多匹配的数据";
                Assert.Equal(new[] { "P2026002", "P2026007" }, Enumerable.Range(0, screen.SrcView.RowCount)
                    .Select(h => screen.SrcView.GetDataRow(h)[0].ToString()).OrderBy(k => k));

                filter.SelectedItem = "只显示未匹配的数据";
                Assert.Equal(new[] { "FZ006", "FZ010" }, screen.ShownDes());
                Assert.Equal(4, screen.SrcView.RowCount);

                filter.SelectedItem = "显示全部数据";
                Assert.Equal(10, screen.ShownDes().Length);
            });
        }

        [Fact]
        public void AutoFilterSplitsTheSourceTextAndWordsCanBeSwitchedOff()
        {
            Ui.Run(() =>
            {
                // The dictionary is static, so it is set before the screen is built.
                DataCompareObject.Dictionary = TestData.Dictionary();
                Screen screen = Screen.New(Screen.NewSubject);
                // One source row is focused before the auto filter is ticked and another after, so
                // the filter is seen reacting to a change of focus.
                screen.FocusSrc("30101");
                Ui.Editor<CheckBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "chkAutoFilter")).Checked = true;
                screen.FocusSrc("301");

                // The focused source's text splits into 工资, 福利 and 支出, listed on the status bar
                // after its label, and only 500101 and 50010101 stay on view.
                Assert.Equal(new[] { "500101", "50010101" }, screen.ShownDes());
                Bar status = Ui.Field<Bar>(screen.Form, "barStatus");
                Assert.Equal(new[] { "参与过滤的词组：", "工资", "福利", "支出" },
                    Enumerable.Range(0, status.ItemLinks.Count).Select(i => status.ItemLinks[i].Caption));

                // Clicking a word switches it off; with 工资 and 福利 off only 支出 is left and no
                // target row shows.
                Ui.Click(screen.Form, "工资");
                Ui.Click(screen.Form, "福利");
                Assert.Empty(screen.ShownDes());

                // With 会议*培训 typed into txtFilter, the targets shown are 50010203 and 50010204.
                Ui.Editor<TextBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "txtFilter")).Text = "会议*培训";
                Assert.Equal(new[] { "50010203", "50010204" }, screen.ShownDes());
            });
        }

        [Fact]
        public void ReviewModeShowsOnlyTheTargetRowsLinkedToTheFocusedSource()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                screen.FocusSrc("P2026001");
                // In review mode the target grid follows the focused source: one row for P2026001,
                // two for P2026002 and none for the unlinked P2026005.
                Ui.Editor<CheckBox>(screen.Form, Ui.Field<BarEditItem>(screen.Form, "chkAudit")).Checked = true;
                Assert.Equal(new[] { "FZ001" }, screen.ShownDes());

                screen.FocusSrc("P2026002");
                Assert.Equal(new[] { "FZ002", "FZ003" }, screen.ShownDes());

                screen.FocusSrc("P2026005");
                Assert.Empty(screen.ShownDes());
            });
        }

        [Fact]
        public void CustomColoursApplyAfterOk()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewSubject);
                using (new Dialogs().Then(settings =>
                {
                    // The colour the dialog takes is the panel's BackColor; after OK it is stored
                    // in Variable as the ARGB integer written as a string and used at once for
                    // auto-matched text.
                    Ui.Find<Control>(settings, "pnlAutoMatchcForeColor").BackColor = Color.Blue;
                    Ui.Press(settings, "btnOK");
                }))
                {
                    Ui.Click(screen.Form, "自定义");
                }

                Assert.Equal(Color.Blue.ToArgb().ToString(), screen.Data.Data.Variable["AutoMatchcForeColor"]);
                Assert.Equal(Color.Blue.ToArgb(), screen.AutoMatchForeColor().ToArgb());
            });
        }

        [Fact]
        public void SubmitStoresTheComparisonForReview()
        {
            Ui.Run(() =>
            {
                Screen screen = Screen.New(Screen.NewAccount);
                Ui.Click(screen.Form, "自动匹配");
                // TestData.Submit returns the title the comparison was submitted under, and the
                // stored row is looked up by that title.
                string title = TestData.Submit(screen);

                DataTable stored = Screen.Service.GetBudgetRelationExamineData("where SubmitTitle = '" + title + "'").Tables[0];
                DataCompareObject submitted = new DataCompareObject();
                // SubmitBody holds the comparison as XML bytes that DataSet.ReadXml loads into a
                // new object, which must carry the same match count and CompareType; Submitter is
                // the user name of the process running the test.
                submitted.Data.ReadXml(new MemoryStream((byte[])stored.Rows[0]["SubmitBody"]));
                Assert.Equal(Environment.UserName, stored.Rows[0]["Submitter"]);
                Assert.Equal(screen.Data.Data.MatchedDataTable.Rows.Count, submitted.Data.MatchedDataTable.Rows.Count);
                Assert.Equal("Account", submitted.Data.Variable["CompareType"]);
            });
        }
    }
}
