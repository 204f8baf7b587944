/*
 * Exercises DataCompareObject without the screen: the auto-match operations, how the second
 * argument of AutoMatchData limits a match, refusal of a duplicate link, how a row's status
 * follows its links, the filter string selecting linked rows, the equality expression and a save
 * and read round trip. Load builds a comparison from a template fetched through ServiceFactory,
 * while Names builds a small one in memory whose single rule compares the Name columns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Audit.DataCompare.DataAccess;
using ZENROVIA.Plover.Protocol;
using Xunit;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>The rules of DataCompareObject that matching, unlinking and review mode rest on.</summary>
    public class MatchRuleTests
    {
        /// <summary>A comparison of that template's type, loaded from the budget database.</summary>
        private static DataCompareObject Load(string compareType)
        {
            // The template XML comes from IBudgetCommonService for the given type and fills the
            // comparison's DataSet; after InitDefaultColor and RefreshData the tests look rows up
            // by key in SrcDataTable and DesDataTable.
            DataCompareObject compare = new DataCompareObject();
            compare.Data.ReadXml(new StringReader(ServiceFactory.Instance.GetService<IBudgetCommonService>().GetDataCompareTemplate(compareType)));
            compare.InitDefaultColor();
            compare.RefreshData();
            return compare;
        }

        /// <summary>
        /// An in-memory comparison: source row "S" named name, target rows 1..n named names,
        /// matched by one rule of that operation on the names.
        /// </summary>
        private static DataCompareObject Names(string operation, string name, params string[] names)
        {
            DataCompareObject compare = new DataCompareObject();
            // Each key row gives a column name, a second name and a .NET type name; the source key
            // is a string and the target key an Int32, which decides the quoting in the relation
            // filters tested below.
            compare.Data.PrimaryKeySrc.Rows.Add("Code", "SrcCode", "System.String");
            compare.Data.PrimaryKeyDes.Rows.Add("ID", "DesID", "System.Int32");
            compare.Data.AutoMatch.Rows.Add("", "[Name]", operation, "[Name]");
            compare.Data.SrcDataTable = Table("Code", typeof(string));
            // Each row holds key, name and status stored as an int, starting at UnMatch; targets
            // get keys 1 to n in the order of the names given.
            compare.Data.SrcDataTable.Rows.Add("S", name, (int)MatchStatus.UnMatch);
            compare.Data.DesDataTable = Table("ID", typeof(int));
            for (int i = 0; i < names.Length; i++)
            {
                compare.Data.DesDataTable.Rows.Add(i + 1, names[i], (int)MatchStatus.UnMatch);
            }
            return compare;
        }

        private static DataTable Table(string key, Type keyType)
        {
            DataTable table = new DataTable();
            table.Columns.Add(key, keyType);
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add(DataCompareObject.MatchStatusColumnName, typeof(int));
            return table;
        }

        /// <summary>
        /// Keys of the rows linked to row, sorted so the asserts do not depend on link order.
        /// </summary>
        private static string[] Linked(DataCompareObject compare, DataRow row)
        {
            return compare.GetRelationDataRows(row).Select(r => r[0].ToString()).OrderBy(k => k).ToArray();
        }

        [Fact]
        public void AutoMatchOperationsPickTheTargetRowsTheirConditionMeets()
        {
            // Each case matches S against 办公费, 差旅办公费 and 会议费, keys 1 to 3; for example EndsWith
            // 办公费 hits 1 and 2 because 差旅办公费 also ends so, while StartsWith 办公 hits only 1. The
            // last case puts an apostrophe in the value and expects no link and no exception.
            string[] names = { "办公费", "差旅办公费", "会议费" };
            foreach (var expected in new[]
            {
                new { Operation = "Equal", Value = "办公费", Rows = new[] { "1" } },
                new { Operation = "NotEqual", Value = "办公费", Rows = new[] { "2", "3" } },
                new { Operation = "Contains", Value = "办公", Rows = new[] { "1", "2" } },
                new { Operation = "StartsWith", Value = "办公", Rows = new[] { "1" } },
                new { Operation = "EndsWith", Value = "办公费", Rows = new[] { "1", "2" } },
                new { Operation = "Equal", Value = "O'Brien", Rows = new string[0] },
            })
            {
                DataCompareObject compare = Names(expected.Operation, expected.Value, names);
                DataRow src = compare.Data.SrcDataTable.Rows[0];
                compare.AutoMatchData(src, true);
                Assert.Equal(expected.Rows, Linked(compare, src));
            }
        }

        [Fact]
        public void AutoMatchJoinsRulesAndSkipsTargetsAlreadyMatched()
        {
            DataCompareObject compare = Load("Account");
            DataRow otherDepartment = Screen.Row(compare.Data.SrcDataTable, "P2026006");
            DataRow twoHits = Screen.Row(compare.Data.SrcDataTable, "P2026002");

            // P2026006 stays UnMatch even when the call passes true.
            compare.AutoMatchData(otherDepartment, true);
            Assert.Equal(MatchStatus.UnMatch, Screen.Status(otherDepartment));

            // With false, P2026002 is linked to FZ002 only and is AutoMatch; the call with true
            // adds FZ003 and turns it MultiMatch.
            compare.AutoMatchData(twoHits, false);
            Assert.Equal(new[] { "FZ002" }, Linked(compare, twoHits));
            Assert.Equal(MatchStatus.AutoMatch, Screen.Status(twoHits));

            compare.AutoMatchData(twoHits, true);
            Assert.Equal(new[] { "FZ002", "FZ003" }, Linked(compare, twoHits));
            Assert.Equal(MatchStatus.MultiMatch, Screen.Status(twoHits));
        }

        [Fact]
        public void MatchingTheSamePairTwiceIsRefused()
        {
            DataCompareObject compare = Load("Account");
            DataRow src = Screen.Row(compare.Data.SrcDataTable, "P2026005");
            DataRow des = Screen.Row(compare.Data.DesDataTable, "FZ010");
            compare.MatchData(src, des, MatchStatus.ManuMatch);

            // The duplicate is refused with a plain Exception carrying the message that the link
            // already exists and the ConstraintException inside; the link count and the source
            // status stay as they were.
            Exception refused = Assert.Throws<Exception>(() => compare.MatchData(src, des, MatchStatus.ManuMatch));
            Assert.Equal("数据关联已经存在", refused.Message);
            Assert.IsType<ConstraintException>(refused.InnerException);
            Assert.Equal(1, compare.Data.MatchedDataTable.Rows.Count);
            Assert.Equal(MatchStatus.ManuMatch, Screen.Status(src));
        }

        [Fact]
        public void StatusFollowsTheNumberAndKindOfLinks()
        {
            DataCompareObject compare = Load("Account");
            DataRow src = Screen.Row(compare.Data.SrcDataTable, "P2026005");
            DataRow first = Screen.Row(compare.Data.DesDataTable, "FZ006");
            DataRow second = Screen.Row(compare.Data.DesDataTable, "FZ010");

            // Status trace: one ManuMatch link gives ManuMatch; a second, AutoMatch link makes the
            // source MultiMatch while that target takes the link's own kind; removing the first
            // leaves the source with the remaining link's kind, AutoMatch, and the freed target
            // UnMatch.
            compare.MatchData(src, first, MatchStatus.ManuMatch);
            Assert.Equal(MatchStatus.ManuMatch, Screen.Status(src));
            compare.MatchData(src, second, MatchStatus.AutoMatch);
            Assert.Equal(MatchStatus.MultiMatch, Screen.Status(src));
            Assert.Equal(MatchStatus.AutoMatch, Screen.Status(second));

            compare.DelMatchData(src, first);
            Assert.Equal(MatchStatus.AutoMatch, Screen.Status(src));
            Assert.Equal(MatchStatus.UnMatch, Screen.Status(first));
            // Removing the same link a second time changes nothing and throws nothing; the count
            // stays 1.
            compare.DelMatchData(src, first);
            Assert.Equal(1, compare.Data.MatchedDataTable.Rows.Count);

            // Removing the last link returns the source to UnMatch with no link rows left.
            compare.DelMatchData(src, second);
            Assert.Equal(MatchStatus.UnMatch, Screen.Status(src));
            Assert.Equal(0, compare.Data.MatchedDataTable.Rows.Count);
        }

        [Fact]
        public void RelationFilterSelectsTheLinkedRowsOfTheOtherTable()
        {
            DataCompareObject compare = Names("Contains", "办公", "办公费", "差旅办公费", "会议费");
            DataRow src = compare.Data.SrcDataTable.Rows[0];
            // With no links the filter is 1=2, which no row satisfies, so a view using it shows
            // nothing.
            Assert.Equal("1=2", compare.GetRelationDataFilter(src));

            compare.AutoMatchData(src, true);
            // Each link appends an or ( 1=1 and key = value) term: the Int32 target keys 1 and 2
            // bare, and the string source key S in quotes when filtering from the target side.
            Assert.Equal(" 1=2  or ( 1=1  and ID = 1) or ( 1=1  and ID = 2)", compare.GetRelationDataFilter(src));
            DataRow des = compare.Data.DesDataTable.Rows[1];
            Assert.Equal(" 1=2  or ( 1=1 and Code = 'S')", compare.GetRelationDataFilter(des));
            Assert.Equal(new[] { "S" }, Linked(compare, des));

            // A DateTime key with a time of day: the link must return just the afternoon row, not
            // the row of the day before.
            DataCompareObject dated = new DataCompareObject();
            dated.Data.PrimaryKeySrc.Rows.Add("Code", "SrcCode", "System.String");
            dated.Data.PrimaryKeyDes.Rows.Add("Day", "DesDay", "System.DateTime");
            dated.Data.SrcDataTable = Table("Code", typeof(string));
            dated.Data.DesDataTable = Table("Day", typeof(DateTime));
            DataRow code = dated.Data.SrcDataTable.Rows.Add("S", "会议", (int)MatchStatus.UnMatch);
            dated.Data.DesDataTable.Rows.Add(new DateTime(2026, 1, 5), "办公费", (int)MatchStatus.UnMatch);
            DataRow day = dated.Data.DesDataTable.Rows.Add(new DateTime(2026, 1, 6, 13, 30, 0), "会议费", (int)MatchStatus.UnMatch);
            dated.MatchData(code, day, MatchStatus.ManuMatch);
            Assert.Equal(new[] { day }, dated.GetRelationDataRows(code));
        }

        [Fact]
        public void EqualExpressionQuotesAllButValueTypes()
        {
            DataCompareObject compare = new DataCompareObject();
            // Int32 values stay bare; a string value is quoted with its apostrophe doubled.
            Assert.Equal("Id = 5", compare.GetEqualExpress("System.Int32", "Id", "5"));
            Assert.Equal("Name = 'O''Brien'", compare.GetEqualExpress("System.String", "Name", "O'Brien"));
        }

        [Fact]
        public void SavedComparisonReadsBackWithItsMatchesAndSettings()
        {
            // Auto-matching 30201 makes two links; the DataSet is written with its schema and read
            // into a new object, whose RefreshData must keep those links and the MultiMatch
            // status.
            DataCompareObject compare = Load("Subject");
            compare.AutoMatchData(Screen.Row(compare.Data.SrcDataTable, "30201"), true);
            MemoryStream saved = new MemoryStream();
            compare.Data.WriteXml(saved, XmlWriteMode.WriteSchema);
            saved.Position = 0;

            DataCompareObject opened = new DataCompareObject();
            opened.Data.ReadXml(saved);
            opened.RefreshData();

            Assert.Equal(2, opened.Data.MatchedDataTable.Rows.Count);
            Assert.Equal(MatchStatus.MultiMatch, Screen.Status(Screen.Row(opened.Data.SrcDataTable, "30201")));
            Assert.Equal("Subject", opened.Data.Variable["CompareType"]);
            // Variable gives null for a key it does not hold instead of throwing.
            Assert.Null(opened.Data.Variable["absent"]);
            // Matching 30201 to 50010201 in the reopened comparison is expected to throw the same
            // Exception type that MatchData throws for a duplicate pair.
            Assert.Throws<Exception>(() => opened.MatchData(Screen.Row(opened.Data.SrcDataTable, "30201"), Screen.Row(opened.Data.DesDataTable, "50010201"), MatchStatus.ManuMatch));
        }
    }
}
