/*
 * Loads a source and a destination table through the data-compare service and records which source
 * rows are linked to which destination rows. The state lives in one DataCompareDataSet. The `data`
 * field stays null until `Data` is read or assigned, so that must happen before any other member
 * is used. Each link is a row in MatchedDataTable that holds both sides' key values under their
 * nickname columns. Every source or destination row's MatchStatus is recomputed from the links
 * that point at it, whether they were made by hand or by the AutoMatch rules. The object also
 * filters data views by typed text, splitting it into dictionary words when the text as a whole
 * matches nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZENROVIA.Audit.DataCompare.Dictionary;
using System.Windows.Forms;
using System.IO;
using ZENROVIA.Audit.DataCompare.UIForm;
using System.Drawing;
using ZENROVIA.Audit.DataCompare.DataAccess;
using System.Data;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Plover.Protocol;

namespace ZENROVIA.Audit.DataCompare
{
    public class DataCompareObject
    {
        /// <summary>
        /// Added to the loaded source and destination tables, and also stored on each link row,
        /// where it holds how that link was made.
        /// </summary>
        public readonly static string MatchStatusColumnName = "MatchStatus";
        /// <summary>
        /// Key into data.Variable; IsUserCustomConnection compares its value with AccountType and
        /// CustomType.
        /// </summary>
        public readonly static string CompareType = "CompareType";
        public readonly static string AccountType = "Account";
        public readonly static string CustomType = "Custom";
        public readonly static string SaveTableName = "SaveTableName";
        /// <summary>
        /// Shared by all instances, and filled on the first read of Dictionary.
        /// </summary>
        static WordDictionary dictionary;
        /// <summary>
        /// Members other than Data read this field directly, so they throw NullReferenceException
        /// until Data has been read or assigned.
        /// </summary>
        DataCompareDataSet data=null;
        public DataCompareObject()
        {
            data = null;
        }
        /// <summary>
        /// Loads the word file under the startup folder on first read. Assigning null makes the
        /// next read load it again.
        /// </summary>
        public static WordDictionary Dictionary 
        {
            get
            {
                if (dictionary == null)
                {
                    dictionary = new WordDictionary();
                    string path = Path.Combine(Application.StartupPath, @"ZENROVIA.Audit\Dictionary\Dictionary.dat");
                    dictionary.LoadDictionary(path);
                }
                return dictionary;
            }
            set { dictionary = value; }
        }
        public string SrcCommand 
        {
            get
            {
                return data.DataContextObject.SrcCommand;
            }
        }
        public string DesCommand 
        {
            get
            {
                return data.DataContextObject.DesCommand;
            }
        }
        /// <summary>
        /// Prefers the nickname, then the table name, and finally a fixed placeholder, so it never
        /// returns an empty string.
        /// </summary>
        public string SrcName 
        {
            get
            {
                string nickName = data.DataContextObject.SrcNickName;
                if (!string.IsNullOrEmpty(nickName))
                {
                    return nickName;
                }
                else
                {
                    string srcName = data.DataContextObject.SrcTableName;
                    if (!string.IsNullOrEmpty(srcName))
                    {
                        return srcName;
                    }
                    return "源表名";
                }
            }
        }
        public string DesName 
        {
            get
            {
                string nickName = data.DataContextObject.DesNickName;
                if (!string.IsNullOrEmpty(nickName))
                {
                    return nickName;
                }
                else
                {
                    string desName = data.DataContextObject.DesTableName;
                    if (!string.IsNullOrEmpty(desName))
                    {
                        return desName;
                    }
                    return "目标表名";
                }
            }
        }
        public DataCompareDataSet Data
        {
            get
            {
                if(data ==null)
                {
                    data = new DataCompareDataSet();
                }
                return data;
            }
            set
            {
                data = value;
            }
        }
        /// <summary>
        /// Fills only missing entries, so colors the user has already set are kept. Each color is
        /// stored as its ARGB int in text; Color.White gives 0xFFFFFFFF, which is "-1".
        /// </summary>
        public void InitDefaultColor()
        {
            if (data.Variable["AutoMatchcForeColor"] == null) data.Variable["AutoMatchcForeColor"] = Color.Green.ToArgb().ToString();
            if (data.Variable["ManuMatchForeColor"] == null) data.Variable["ManuMatchForeColor"] = Color.Red.ToArgb().ToString();
            if (data.Variable["UnMatchForeColor"] == null) data.Variable["UnMatchForeColor"] = Color.Black.ToArgb().ToString();
            if (data.Variable["AutoMatchcBackColor"] == null) data.Variable["AutoMatchcBackColor"] = Color.White.ToArgb().ToString();
            if (data.Variable["ManuMatchBackColor"] == null) data.Variable["ManuMatchBackColor"] = Color.White.ToArgb().ToString();
            if (data.Variable["UnMatchBackColor"] == null) data.Variable["UnMatchBackColor"] = Color.White.ToArgb().ToString();
            if (data.Variable["MultiMatchForeColor"] == null) data.Variable["MultiMatchForeColor"] = Color.DarkViolet.ToArgb().ToString();
            if (data.Variable["MultiMatchBackColor"] == null) data.Variable["MultiMatchBackColor"] = Color.White.ToArgb().ToString();
        }
        /// <summary>
        /// The result depends only on the CompareType entry: true when it equals CustomType, false
        /// for AccountType, null or any other value.
        /// </summary>
        private bool IsUserCustomConnection(bool isSrcTable)
        {
            if (data.Variable[CompareType] == AccountType)
                return false;
            else if (data.Variable[CompareType] == CustomType)
                return true;
            else
                return false;
        }
        /// <summary>
        /// The common service must also implement IDataCompareService, or the cast throws
        /// InvalidCastException. SrcCommand is run, and only the first returned table is used.
        /// </summary>
        public DataTable GetSrcDataTable(bool isHaveData)
        {
            IDataCompareService service = (IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>();
            return service.GetBDataTable(isHaveData, SrcCommand).Tables[0];
        }
        public DataTable GetDesDataTable(bool isHaveData)
        {

            IDataCompareService service = (IDataCompareService)ServiceFactory.Instance.GetService<IBudgetCommonService>();
            return service.GetBDataTable(isHaveData, DesCommand).Tables[0];
        }
        /// <summary>
        /// SrcDataTable is assigned before the status loop because GetMatchedDataRows picks the
        /// source key columns only when a row's table is data.SrcDataTable. Otherwise the rows
        /// would be looked up with the destination keys.
        /// </summary>
        public void SetSrcDataTable()
        {
            DataTable dt = GetSrcDataTable(true);
            
           
            AddMatchColumn(dt);
            data.SrcDataTable = dt;
            foreach (DataRow row in dt.Rows)
            {
                UpdateMatchedStatus(row);
            }
        }
        /// <summary>
        /// Besides adding the status column, this sets the table's primary key from the
        /// PrimaryKeyDes rows, in their order, before the table is stored and the statuses are
        /// computed.
        /// </summary>
        public void SetDesDataTalbe()
        {
            DataTable dt = GetDesDataTable(true);
           
            
            AddMatchColumn(dt);
            List<DataColumn> list = new List<DataColumn>();
            foreach (DataCompareDataSet.PrimaryKeyDesRow row in this.data.PrimaryKeyDes.Rows)
            {
                list.Add(dt.Columns[row.ColumnName]);
            }
            dt.PrimaryKey = list.ToArray();
            this.data.DesDataTable = dt;
            
           
            foreach (DataRow row in dt.Rows)
            {
                UpdateMatchedStatus(row);
            }
        }
       
        /// <summary>
        /// Only the two data tables are reloaded. The existing link rows are kept, so the fresh
        /// rows get their statuses back from them.
        /// </summary>
        public void RefreshData()
        {
            SetSrcDataTable();
            SetDesDataTalbe();
        }
        /// <summary>
        /// Rows start as UnMatch through the default value. Adding the column to a table that
        /// already has it throws DuplicateNameException, so this runs only on freshly fetched
        /// tables.
        /// </summary>
        private void AddMatchColumn(DataTable dataTable)
        {
            DataColumn column = new DataColumn(MatchStatusColumnName, typeof(int));
            column.Caption = "匹配状态";
            column.DefaultValue = MatchStatus.UnMatch;
            dataTable.Columns.Add(column);
        }
        /// <summary>
        /// Each AutoMatch rule adds " {Logical} {desColumn} {operator} {value}", with the value
        /// taken from the source row's column. The first rule's Logical word is added too, so it
        /// leads the string. With no rules the result is empty.
        /// </summary>
        private string GetSrcRowAutoMatchCondition(DataRow srcRow)
        {
            string condition = string.Empty;
            string desColumn, srcColumn, opertor, opertorString,strTemp;
            foreach (DataCompareDataSet.AutoMatchRow mRow in this.data.AutoMatch.Rows)
            {
                // The brackets are stripped so the names can index srcRow and appear bare in the
                // filter.
                desColumn = DeBracketedStr(mRow.DesColumn);
                srcColumn = DeBracketedStr(mRow.SrcColumn);
                opertor = OperationChanger.Instance.GetOperator(mRow.Operation);
                opertorString = OperationChanger.Instance.GetStringAfterOperator(mRow.Operation, srcRow[srcColumn].ToString());
                strTemp=" {0} {1} {2} {3}";
                strTemp = string.Format(strTemp, mRow.Logical, desColumn, opertor, opertorString);
                condition += strTemp;
            }
            return condition;
        }
        /// <summary>
        /// An empty condition (no rules) or no hit does nothing. With fireAagin false only the
        /// first hit is linked; with true every hit is linked, so the source row ends up MultiMatch
        /// when there are two or more.
        /// </summary>
        public void AutoMatchData(DataRow srcRow,bool fireAagin)
        {
            string condition = GetSrcRowAutoMatchCondition(srcRow);
            if (string.IsNullOrEmpty(condition))
            {
                return;
            }
            // Limits the hits to destination rows that are still unmatched, so a row that is
            // already linked is never picked again by automatic matching.
            condition += string.Format(" and {0} = {1}", MatchStatusColumnName, (int)MatchStatus.UnMatch);
            DataRow[] desRows = data.DesDataTable.Select(condition);
            if (desRows.Length == 0)
            {
                return;
            }
            if (!fireAagin)
            {
                MatchData(srcRow, desRows[0],MatchStatus.AutoMatch);
                return;
            }
            foreach (DataRow desRow in desRows)
            {
                MatchData(srcRow, desRow, MatchStatus.AutoMatch);
            }
        }
        /// <summary>
        /// The link is found by the values of both rows' keys. AcceptChanges removes the deleted
        /// row from the table, so the status lookups below no longer find it. Both rows' statuses
        /// are then recomputed from the links that remain.
        /// </summary>
        public void DelMatchData(DataRow srcRow, DataRow desRow)
        {
            DataRow dataRow = GetMatchedDataRow(srcRow, desRow);
            if (dataRow == null)
            {
                return;
            }
            dataRow.Delete();
            data.MatchedDataTable.AcceptChanges();
            UpdateMatchedStatus(srcRow);
            UpdateMatchedStatus(desRow);
        }
        /// <summary>
        /// With no links the row is UnMatch, with one link it takes that link's stored status (auto
        /// or manual), and with two or more it is MultiMatch.
        /// </summary>
        public void UpdateMatchedStatus(DataRow dataRow)
        {
            DataRowView[] rowViews=GetMatchedDataRows(dataRow);
            if (rowViews == null || rowViews.Length == 0)
            {
                dataRow[MatchStatusColumnName] = (int)MatchStatus.UnMatch;
                return;
            }
            if (rowViews.Length == 1)
            {
                dataRow[MatchStatusColumnName] = rowViews[0][MatchStatusColumnName];
                return;
            }
            dataRow[MatchStatusColumnName] = (int)MatchStatus.MultiMatch;
        }
        /// <summary>
        /// The status written directly on both rows is overwritten at once by UpdateMatchedStatus.
        /// For example, a source row already linked once becomes MultiMatch after a second link.
        /// Both failure paths log the error and rethrow it wrapped. A ConstraintException is
        /// reported as a link that already exists, and any other error is reported with its
        /// message.
        /// </summary>
        public void MatchData(DataRow srcRow, DataRow desRow, MatchStatus matchStatus)
        {
            DataRow dataRow = NewMatchRow(srcRow, desRow);
            dataRow[MatchStatusColumnName] = (int)matchStatus;
            try
            {
                data.MatchedDataTable.Rows.Add(dataRow);
                data.MatchedDataTable.AcceptChanges();
                srcRow[DataCompareObject.MatchStatusColumnName] = matchStatus;
                desRow[DataCompareObject.MatchStatusColumnName] = matchStatus;
                UpdateMatchedStatus(srcRow);
                UpdateMatchedStatus(desRow);
            }
            catch (System.Data.ConstraintException ex)
            {
                Plover.Log.LogRecorder.WriteError(new Plover.Log.LogMessage("数据关联已经存在", ex));
                throw new Exception("数据关联已经存在",ex);
            }
            catch (Exception ex)
            {
                Plover.Log.LogRecorder.WriteError(new Plover.Log.LogMessage("数据关联已经存在", ex));
                throw new Exception(string.Format("匹配错误，详细信息为：{0}", ex.Message), ex);
            }
        }
        /// <summary>
        /// Builds a detached link row, which is not yet added to the table. Source key values go
        /// under their ColumnNickName, then destination values under theirs. Nicknames must differ
        /// across the two sides, or the destination value overwrites the source one.
        /// </summary>
        public DataRow NewMatchRow(DataRow srcRow, DataRow desRow)
        {
           
            DataRow dataRow = data.MatchedDataTable.NewRow();

            foreach (DataCompareDataSet.PrimaryKeySrcRow pk in data.PrimaryKeySrc.Rows)
            {
                dataRow[pk.ColumnNickName] = srcRow[pk.ColumnName];
            }
            foreach (DataCompareDataSet.PrimaryKeyDesRow pk in data.PrimaryKeyDes.Rows)
            {
                dataRow[pk.ColumnNickName] = desRow[pk.ColumnName];
            }
            return dataRow;
        }
        /// <summary>
        /// Value types other than DateTime are written bare and the rest quoted, e.g. an Int32
        /// column with 5 gives "Id = 5" and a String or DateTime gives "Name = 'x'". typeName must
        /// resolve with Type.GetType or the IsValueType call fails.
        /// </summary>
        public string GetEqualExpress(string typeName,string columnName,string columnValue)
        {
            Type dataType = Type.GetType(typeName);
            string strTemp = columnName + " = {0}";
            if (dataType.IsValueType && dataType != typeof(DateTime))
            {
                strTemp = string.Format(strTemp, columnValue);
            }
            else
            {
                strTemp = string.Format(strTemp, SqlHelper.QuotedStr(columnValue));
            }
            return strTemp;
        }
        /// <summary>
        /// Builds a filter for the opposite table. Each link becomes an AND of equalities on the
        /// other side's key columns, and these are ORed together. For a source row linked to
        /// destination rows with Int32 key Id 3 and 7, the result is " 1=2  or ( 1=1  and Id = 3)
        /// or ( 1=1  and Id = 7)". With no links, "1=2" matches nothing.
        /// </summary>
        public string GetRelationDataFilter(DataRow dataRow)
        {
            DataRowView[] rowViews = GetMatchedDataRows(dataRow);
            if (rowViews == null || rowViews.Length == 0)
                return "1=2";
            string condition = " 1=2 ";
            string innerCondition;
            foreach (DataRowView rowView in rowViews)
            {
                // Only a row of data.SrcDataTable counts as source; a row from any other table is
                // treated as destination.
                if (dataRow.Table == data.SrcDataTable)
                {
                    innerCondition = " 1=1 ";
                    foreach (DataCompareDataSet.PrimaryKeyDesRow keyRow in data.PrimaryKeyDes)
                    {
                        innerCondition += " and " + GetEqualExpress(keyRow.ColumnType, keyRow.ColumnName, rowView.Row[keyRow.ColumnNickName].ToString());
                    }
                    condition = condition + " or (" + innerCondition + ")";
                }
                else
                {
                    innerCondition = " 1=1";
                    foreach (DataCompareDataSet.PrimaryKeySrcRow keyRow in data.PrimaryKeySrc)
                    {
                        innerCondition += " and " + GetEqualExpress(keyRow.ColumnType, keyRow.ColumnName, rowView.Row[keyRow.ColumnNickName].ToString());
                    }
                    condition = condition + " or (" + innerCondition + ")";
                }
            
            }

            return condition;
        }
        /// <summary>
        /// Runs the filter from GetRelationDataFilter against the table opposite to the row's own
        /// table.
        /// </summary>
        public DataRow[] GetRelationDataRows(DataRow dataRow)
        {
            string filter = GetRelationDataFilter(dataRow);
            if (dataRow.Table == data.SrcDataTable)
            {
                return data.DesDataTable.Select(filter);
            }
            return data.SrcDataTable.Select(filter);
        }
        /// <summary>
        /// Sorts MatchedDataTable's default view by this side's nickname columns, then looks up the
        /// row's key values in the same order. Changing Sort reorders anything bound to that view.
        /// A null row gives null, which callers treat as no links.
        /// </summary>
        public DataRowView[] GetMatchedDataRows(DataRow dataRow)
        {
            if (dataRow == null) return null;
            ArrayList primaryKeys = new ArrayList();
            string colstr = string.Empty;
            
            if (dataRow.Table == data.SrcDataTable)
            {
                foreach (DataCompareDataSet.PrimaryKeySrcRow primaryKey in data.PrimaryKeySrc)
                {
                    primaryKeys.Add(dataRow[primaryKey.ColumnName]);
                    colstr += primaryKey.ColumnNickName + ",";
                }
            }
            else
            {
                foreach (DataCompareDataSet.PrimaryKeyDesRow primaryKey in data.PrimaryKeyDes)
                {
                    primaryKeys.Add(dataRow[primaryKey.ColumnName]);
                    colstr += primaryKey.ColumnNickName + ",";
                }
            }
            colstr = colstr.TrimEnd(',');
            data.MatchedDataTable.DefaultView.Sort = colstr;
            DataRowView[] dataRows = data.MatchedDataTable.DefaultView.FindRows(primaryKeys.ToArray());
            return dataRows;
        }
        /// <summary>
        /// Sorts the view by every link column except MatchStatus, in column order. The search
        /// values come from the first Count-1 items of a new link row, so MatchStatus must be the
        /// last column for the values to line up with the sort. The first hit is returned, or null
        /// when there is none.
        /// </summary>
        public DataRow GetMatchedDataRow(DataRow srcRow, DataRow desRow)
        {
            DataRow dataRow = NewMatchRow(srcRow, desRow);
            string colstr = string.Empty;
            foreach (DataColumn column in data.MatchedDataTable.Columns)
            {
                if (column.ColumnName.Equals(MatchStatusColumnName))
                    continue;
                colstr += column.ColumnName + ",";
            }
            colstr = colstr.TrimEnd(',');
            data.MatchedDataTable.DefaultView.Sort = colstr;
            string[] find=new string[data.MatchedDataTable.Columns.Count-1];
            for (int i = 0; i < dataRow.ItemArray.Length - 1; i++)
            {
                find[i]=dataRow.ItemArray[i].ToString();
            }
          
            DataRowView[] dataRows = data.MatchedDataTable.DefaultView.FindRows(find);
            if (dataRows.Length > 0)
            {
                return dataRows[0].Row;
            }
           
            return null;
        }
        /// <summary>
        /// Starts from "1=2" so an empty word list matches no row; each word adds a LIKE with
        /// wildcards on both sides, its own wildcard characters matching as plain text.
        /// </summary>
        public static string GetFilter(string columnName, string[] words)
        {
            string condition = "1=2 ";
            foreach (string word in words)
            {
                condition += string.Format(" OR {0} like {1} ", columnName, SqlHelper.QuotedStr("%" + SqlHelper.EscapeLike(word) + "%"));
            }
            return condition;
        }
        /// <summary>
        /// An empty word list leaves the view showing no rows, because the filter starts from
        /// "1=2".
        /// </summary>
        public void FilterDataView(DataView dataView, string columnName, string[] words)
        {
            string condition = GetFilter(columnName, words);
            dataView.RowFilter = condition;
        }
        /// <summary>
        /// First tries the whole text as one substring. If that shows rows and fireAgain is false,
        /// that filter stays and the text alone is returned. Otherwise the text is split into
        /// words, which loads Dictionary if needed, and rows containing any of the words are shown.
        /// The words are returned.
        /// </summary>
        public string[] FilterDataView(DataView dataView, string columnName, string s,bool fireAgain)
        {
            string condition = string.Format("{0} like {1}", columnName, SqlHelper.QuotedStr("%" + SqlHelper.EscapeLike(s) + "%"));
            dataView.RowFilter = condition;
            if (dataView.Count > 0 && !fireAgain)
            {
                return new string[1] { s };
            }
            string[] words = SplitByWord.GetWords(s, Dictionary);
            FilterDataView(dataView, columnName, words);
            return words;

        }
        /// <summary>
        /// Same as the four-argument overload with fireAgain false, so a whole-text hit is kept as
        /// is.
        /// </summary>
        public string[] FilterDataView(DataView dataView, string columnName, string s)
        {
            return FilterDataView(dataView, columnName, s, false);
        }
        /// <summary>
        /// TrimStart and TrimEnd remove every leading '[' and trailing ']', so "[[Code]]" gives
        /// "Code". A null argument throws.
        /// </summary>
        public static string DeBracketedStr(string s)
        {
            s = s.TrimStart('[');
            s = s.TrimEnd(']');
            return s;
        }


    }
}
