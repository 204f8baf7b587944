/*
 * Checks how SplitByWord.GetWords breaks text into words and how DataCompareObject.FilterDataView
 * narrows a DataView by those words, the two steps the automatic filter relies on. Both tests
 * share one WordDictionary from TestData. The filter test first assigns it to the static
 * DataCompareObject.Dictionary, because FilterDataView takes no dictionary argument of its own.
 */
using System.Data;
using System.Linq;
using ZENROVIA.Audit.DataCompare.Dictionary;
using Xunit;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>The dictionary split and the word filter that the auto filter rests on.</summary>
    public class FilterRuleTests
    {
        /// <summary>
        /// Static, so every test in the class splits with the same dictionary instance.
        /// </summary>
        private static readonly WordDictionary Words = TestData.Dictionary();

        [Fact]
        public void SplitKeepsTitlesDropsStopCharactersAndJoinsUnknownCharacters()
        {
            // The five cases in order: the connecting 和 is dropped between words; text in 《》 stays
            // one word with its marks; a lone closing mark stays attached to its text; 甲乙 comes
            // out as one word rather than two single characters; a trailing 费 is kept as a word of
            // its own.
            Assert.Equal(new[] { "其他", "商品", "服务", "支出" }, SplitByWord.GetWords("其他商品和服务支出", Words));
            Assert.Equal(new[] { "《预算法》", "培训" }, SplitByWord.GetWords("《预算法》培训", Words));
            Assert.Equal(new[] { "预算法》", "培训" }, SplitByWord.GetWords("预算法》培训", Words));
            Assert.Equal(new[] { "甲乙", "会议" }, SplitByWord.GetWords("甲乙会议", Words));
            Assert.Equal(new[] { "办公", "费" }, SplitByWord.GetWords("办公费", Words));
        }

        /// <summary>
        /// One string column named Name, so Shown can read back which rows the filter left visible.
        /// </summary>
        private static DataView Names(params string[] names)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            foreach (string name in names)
            {
                table.Rows.Add(name);
            }
            return table.DefaultView;
        }

        /// <summary>
        /// Names of the rows the view currently shows, in view order.
        /// </summary>
        private static string[] Shown(DataView view)
        {
            return view.Cast<DataRowView>().Select(v => (string)v["Name"]).ToArray();
        }

        [Fact]
        public void FilterUsesTheWholeTextFirstAndTheSplitWordsOtherwise()
        {
            DataCompareObject.Dictionary = Words;
            DataCompareObject compare = new DataCompareObject();
            DataView view = Names("工资福利费用", "基本工资", "会议费");

            // The whole text matches a row, so only that text is returned and only that row shows.
            Assert.Equal(new[] { "基本工资" }, compare.FilterDataView(view, "Name", "基本工资"));
            Assert.Equal(new[] { "基本工资" }, Shown(view));

            // No row holds 工资福利支出 as a whole, so the split words are used instead; 会议费, which
            // holds none of them, is hidden.
            Assert.Equal(new[] { "工资", "福利", "支出" }, compare.FilterDataView(view, "Name", "工资福利支出"));
            Assert.Equal(new[] { "工资福利费用", "基本工资" }, Shown(view));

            // True forces the split even though the whole text would match, giving 基本 and 工资, and
            // both rows holding 工资 show.
            Assert.Equal(new[] { "基本", "工资" }, compare.FilterDataView(view, "Name", "基本工资", true));
            Assert.Equal(new[] { "工资福利费用", "基本工资" }, Shown(view));

            // An empty word list leaves no row visible.
            compare.FilterDataView(view, "Name", new string[0]);
            Assert.Empty(Shown(view));
        }
    }
}
