/*
 * Drives the review screen end to end on the shared UI thread. Each test builds a comparison on
 * the main screen, auto matches it and submits it under a fresh title. It then opens that
 * submission in a new review form by answering the submission list dialog. The first test checks
 * what the opened submission shows, and how the display filter and the review-mode check box
 * narrow the views. The other two run the examine action with a scripted suggestion dialog and
 * read the stored verdict back through the service. Each Then queues the answer for one modal
 * dialog, in the order the screen raises them.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using ZENROVIA.Audit.DataCompare.RelationExamineFrom;
using Xunit;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>The review screen's jobs: open a submission, examine it.</summary>
    public class ReviewScreenJobTests
    {
        /// <summary>
        /// Table that a passed verdict writes its matches into. MappingRows counts a missing table
        /// as zero rows.
        /// </summary>
        private const string MappingTable = "对照表_预算项目与辅助项目";

        /// <summary>A comparison of the Account template, auto matched on the main screen and submitted.</summary>
        private static string SubmitMatchedAccount()
        {
            Screen main = Screen.New(Screen.NewAccount);
            Ui.Click(main.Form, "自动匹配");
            string title = TestData.Submit(main);
            // The main screen is disposed once its comparison is stored, so the caller goes on
            // with only the review form. Ui.Run disposes any forms still open at the end.
            main.Form.Dispose();
            return title;
        }

        /// <summary>Opens the submission of that title from the list.</summary>
        private static FrmRelationExamine Open(string title)
        {
            FrmRelationExamine review = Ui.Show(new FrmRelationExamine());
            // The open action shows a modal submission list. The queued answer finds the row with
            // this title in the grid's DataTable, focuses it and confirms with btnOK. Single
            // throws if the title is missing or appears twice.
            using (new Dialogs().Then(list =>
            {
                GridView submissions = Ui.Find<DevExpress.XtraGrid.GridControl>(list, "grdSubmit").MainView as GridView;
                DataTable shown = (DataTable)submissions.DataSource;
                DataRow row = shown.Rows.Cast<DataRow>().Single(r => (string)r["SubmitTitle"] == title);
                // GetRowHandle turns the DataTable index into the view's own row handle, which can
                // differ from the index when the view sorts or groups.
                submissions.FocusedRowHandle = submissions.GetRowHandle(shown.Rows.IndexOf(row));
                Ui.Press(list, "btnOK");
            }))
            {
                Ui.Click(review, "打开");
            }
            return review;
        }

        /// <summary>
        /// The review form's non-public dataCompareObj field holds the opened submission's data.
        /// </summary>
        private static DataCompareObject Data(FrmRelationExamine review)
        {
            return Ui.Field<DataCompareObject>(review, "dataCompareObj");
        }

        private static DataRow Submission(string title)
        {
            // Takes the first row of the first returned table. The title carries a GUID, so one
            // submission is expected.
            return Screen.Service.GetBudgetRelationExamineData("where SubmitTitle = '" + title + "'").Tables[0].Rows[0];
        }

        private static int MappingRows()
        {
            // A missing table counts as zero rows, so a before-and-after count still works when no
            // match has been written yet.
            if (!Screen.Service.IsTableExist(MappingTable))
            {
                return 0;
            }
            return Screen.Service.GetBDataTable(true, "select * from " + MappingTable).Tables[0].Rows.Count;
        }

        [Fact]
        public void OpenASubmissionWithItsMatchesFilterAndReviewMode()
        {
            Ui.Run(() =>
            {
                string title = SubmitMatchedAccount();
                FrmRelationExamine review = Open(title);
                DataCompareObject data = Data(review);
                GridView srcView = Ui.Field<GridView>(review, "grvSrc");

                // In this data, auto matching leaves P2026002 with more than one target, which the
                // review-mode check below relies on.
                Assert.Equal(MatchStatus.MultiMatch, Screen.Status(Screen.Row(data.Data.SrcDataTable, "P2026002")));
                // Before any filter is chosen, the source grid shows 10 rows. The unmatched-only
                // option below cuts this to 4.
                Assert.Equal(10, srcView.RowCount);
                Assert.Equal("会计辅助项目", Ui.Field<DevExpress.XtraTab.XtraTabPage>(review, "tpDes").Text);

                // Setting the hosted combo box's SelectedItem drives the filter. It must narrow
                // both the source grid and the target table's DefaultView.
                Ui.Editor<ComboBox>(review, Ui.Field<BarEditItem>(review, "rComDisplayFilter")).SelectedItem = "只显示未匹配的数据";
                Assert.Equal(4, srcView.RowCount);
                Assert.Equal(2, data.Data.DesDataTable.DefaultView.Count);

                Ui.Editor<ComboBox>(review, Ui.Field<BarEditItem>(review, "rComDisplayFilter")).SelectedItem = "显示全部数据";
                // After returning to all data, this focuses P2026002 and turns on review mode. The
                // target view should then narrow to that row's two matches, which are compared in
                // sorted order.
                srcView.FocusedRowHandle = srcView.GetRowHandle(data.Data.SrcDataTable.Rows.IndexOf(Screen.Row(data.Data.SrcDataTable, "P2026002")));
                Ui.Editor<CheckBox>(review, Ui.Field<BarEditItem>(review, "chkAudit")).Checked = true;
                Assert.Equal(new[] { "FZ002", "FZ003" }, data.Data.DesDataTable.DefaultView.Cast<DataRowView>().Select(v => v.Row[0].ToString()).OrderBy(k => k));
            });
        }

        [Fact]
        public void ExaminePassedStoresTheVerdictAndWritesTheMatchesIntoTheMappingTable()
        {
            Ui.Run(() =>
            {
                // With nothing opened, the examine action only shows a message, answered with OK.
                Dialogs refused = new Dialogs().Then(DialogResult.OK);
                using (refused)
                {
                    Ui.Click(Ui.Show(new FrmRelationExamine()), "审核");
                }
                // Shown records message text, so its single entry is the refusal message.
                Assert.Equal("请先打开一个提交的关联结果然后才能进行审核。", refused.Shown.Single());

                string title = SubmitMatchedAccount();
                FrmRelationExamine review = Open(title);
                // Three answers are queued: the suggestion form, then two dialogs answered Yes. A
                // new submission has no history suggestion yet. Any later dialog is cancelled but
                // its text is still recorded.
                Dialogs dialogs = new Dialogs()
                    .Then(suggestion =>
                    {
                        Assert.Equal(string.Empty, Ui.Find<TextBox>(suggestion, "edtHistorySuggestion").Text);
                        Ui.Find<TextBox>(suggestion, "edtSuggestion").Text = "同意";
                        Ui.Find<CheckBox>(suggestion, "cbPassed").Checked = true;
                        Ui.Press(suggestion, "btnOK");
                    })
                    .Then(DialogResult.Yes)
                    .Then(DialogResult.Yes);
                using (dialogs)
                {
                    Ui.Click(review, "审核");
                }

                Assert.Equal("审核通过。", dialogs.Shown.Last());
                DataRow stored = Submission(title);
                // A passed verdict is stored as ExamineStatus 1. The stored suggestion starts with
                // the entered text and has more text added after it.
                Assert.Equal(1, stored["ExamineStatus"]);
                Assert.StartsWith("同意", (string)stored["Suggestion"]);
                Assert.Contains("审批通过", (string)stored["Suggestion"]);
                DataTable mapping = Screen.Service.GetBDataTable(true, "select * from " + MappingTable).Tables[0];
                // Passing copies the matches into the mapping table, P2026002 to FZ003 among them.
                // The >= check allows rows left by earlier runs.
                Assert.Contains(mapping.Rows.Cast<DataRow>(), r => (string)r["预算项目编码"] == "P2026002" && (string)r["会计辅助项编码"] == "FZ003");
                Assert.True(mapping.Rows.Count >= Data(review).Data.MatchedDataTable.Rows.Count);
            });
        }

        [Fact]
        public void ExamineNotPassedStoresTheVerdictAndWritesNoMatches()
        {
            Ui.Run(() =>
            {
                string title = SubmitMatchedAccount();
                FrmRelationExamine review = Open(title);
                // The count is taken after opening and before examining, so only this examine
                // could change it.
                int before = MappingRows();
                // The pass box is left unchecked, so the verdict is a refusal. The single OK
                // answers the dialog that follows the suggestion form.
                Dialogs dialogs = new Dialogs()
                    .Then(suggestion =>
                    {
                        Ui.Find<TextBox>(suggestion, "edtSuggestion").Text = "不同意";
                        Ui.Press(suggestion, "btnOK");
                    })
                    .Then(DialogResult.OK);
                using (dialogs)
                {
                    Ui.Click(review, "审核");
                }

                Assert.Equal("审核未通过。", dialogs.Shown.Last());
                DataRow stored = Submission(title);
                // A refused verdict is stored as -1 and leaves the mapping table's row count
                // unchanged.
                Assert.Equal(-1, stored["ExamineStatus"]);
                Assert.Contains("审批未通过", (string)stored["Suggestion"]);
                Assert.Equal(before, MappingRows());
            });
        }
    }
}
