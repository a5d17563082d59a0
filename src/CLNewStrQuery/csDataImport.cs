/*
 * Keeps a table of string columns plus a record cursor, and moves the data to and from flat pipe
 * strings, tab-separated files and filtered copies. The head (the column list) must be loaded
 * first, by LoadHead, a pipe string or an interface definition, because the loaders slice their
 * tokens by the current column count. Readers and writers either take an explicit row or use
 * iCurRecordNo, which MoveFirst, MoveNext, Insert and Delete keep in step. Filtering goes through
 * DataTable.Select or DataView, so filter and sort strings use DataTable expression syntax.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace CLNewStrQuery
{
    /// <summary>
    /// 字符串记录集：一个全为字符串列的 DataTable 加一个游标。
    /// Pipe strings are flat token lists, every token ending with '|' ("a|b|c|"); files are
    /// tab-separated lines. A record index outside the set, or a field the head lacks, reads as ""
    /// and is ignored on write and delete.
    /// </summary>
    public class csDataImport
    {
        /// <summary>
        /// LoadHead, select and the file loader replace this table with a new one, so a reference
        /// to the old table does not see later loads.
        /// </summary>
        public DataTable dtIccData = new DataTable();
        /// <summary>
        /// The cursor is not bounded by the record count: MoveNext can carry it to iRecordCounts or
        /// past it, where IsEof is true and reads at the cursor return "".
        /// </summary>
        public int iCurRecordNo = 0;
        /// <summary>
        /// 加载数据的本地文件
        /// </summary>
        public string LocalFileName = "";

        public int iRecordCounts
        {
            get { return dtIccData.Rows.Count; }
        }

        public int iFieldCounts
        {
            get { return dtIccData.Columns.Count; }
        }

        #region 表头
        public void LoadHead(StringCollection names, int fieldCount)
        {
            dtIccData = new DataTable();
            // Only min(fieldCount, names.Count) columns are made, and a repeated name makes
            // Columns.Add throw.
            for (int i = 0; i < fieldCount && i < names.Count; i++)
            {
                dtIccData.Columns.Add(names[i], typeof(string));
            }
            // Earlier records go away with the old table, so the cursor restarts at 0.
            iCurRecordNo = 0;
        }

        public void LoadHeadStr(string pipeHead)
        {
            StringCollection names = SplitPipe(pipeHead);
            LoadHead(names, names.Count);
        }

        /// <summary>
        /// 按接口定义加载表头
        /// </summary>
        public void loadHeadByInterFace(string interfaceCode)
        {
            LoadHeadStr(pubField.pubInterface.GetHead(interfaceCode));
        }
        #endregion

        #region 游标
        public void MoveFirst()
        {
            iCurRecordNo = 0;
        }

        public void MoveNext()
        {
            iCurRecordNo++;
        }

        public bool IsEof()
        {
            return iCurRecordNo >= iRecordCounts;
        }
        #endregion

        #region 读写字段
        public string GetFieldByName(string field)
        {
            return GetFieldByNames(field, iCurRecordNo);
        }

        public string GetFieldByNames(string field, int row)
        {
            if (row < 0 || row >= iRecordCounts || !dtIccData.Columns.Contains(field))
            {
                return "";
            }
            // Convert.ToString turns a DBNull cell into "".
            return Convert.ToString(dtIccData.Rows[row][field]);
        }

        public void SetFieldByName(string field, string value)
        {
            SetFieldByNames(field, value, iCurRecordNo);
        }

        public void SetFieldByNames(string field, string value, int row)
        {
            if (row >= 0 && row < iRecordCounts && dtIccData.Columns.Contains(field))
            {
                dtIccData.Rows[row][field] = value;
            }
        }

        /// <summary>
        /// 追加一条空记录，游标指向它
        /// </summary>
        public void Insert()
        {
            DataRow row = dtIccData.NewRow();
            foreach (DataColumn col in dtIccData.Columns)
            {
                // Fields start as "" rather than DBNull, so the record writes out as empty tokens
                // and empty file columns.
                row[col] = "";
            }
            dtIccData.Rows.Add(row);
            iCurRecordNo = iRecordCounts - 1;
        }

        /// <summary>
        /// 删除一条记录。游标所在的记录被删除时，游标留在原位置，即指向下一条记录。
        /// </summary>
        public void Delete(int row)
        {
            if (row < 0 || row >= iRecordCounts)
            {
                return;
            }
            dtIccData.Rows.RemoveAt(row);
            // Records after the removed one shift down by one, so a cursor past it is pulled back
            // and stays on the same record; e.g. cursor 5 with row 2 deleted gives cursor 4.
            if (iCurRecordNo > row)
            {
                iCurRecordNo--;
            }
        }

        /// <summary>
        /// 清除全部记录；bHead 为 true 时同时清除表头
        /// </summary>
        public void Clear(bool bHead)
        {
            dtIccData.Rows.Clear();
            if (bHead)
            {
                dtIccData.Columns.Clear();
            }
            iCurRecordNo = 0;
        }

        /// <summary>
        /// 副本：记录与原记录集互不影响
        /// </summary>
        public csDataImport Copy()
        {
            csDataImport copy = (csDataImport)MemberwiseClone();
            // MemberwiseClone alone would share the DataTable; copying the table gives the clone
            // its own rows and columns, while the cursor and file name are carried over.
            copy.dtIccData = dtIccData.Copy();
            return copy;
        }
        #endregion

        #region 查找
        /// <summary>
        /// 第一条符合条件的记录号，没有则为 -1
        /// </summary>
        public int getIndexByFilterStr(string filter)
        {
            // An invalid filter is not caught here; the exception from DataTable.Select reaches
            // the caller.
            int[] all = getAllIndexByFilterStr(filter);
            return all.Length > 0 ? all[0] : -1;
        }

        public int[] getAllIndexByFilterStr(string filter)
        {
            List<int> index = new List<int>();
            foreach (DataRow row in dtIccData.Select(filter))
            {
                // Rows.IndexOf maps each matched row back to its position, which GetFieldByNames
                // and Delete use as the record number.
                index.Add(dtIccData.Rows.IndexOf(row));
            }
            // Select may return rows in another order, so the numbers are sorted ascending and
            // element 0 is the lowest matching record.
            index.Sort();
            return index.ToArray();
        }

        /// <summary>
        /// 把符合条件的记录复制到 target；过滤条件有误时返回 false
        /// </summary>
        public bool select(ref csDataImport target, string filter)
        {
            try
            {
                // Clone copies the columns without any rows, so target gets the same head even
                // when nothing matches.
                DataTable table = dtIccData.Clone();
                foreach (DataRow row in dtIccData.Select(filter))
                {
                    table.ImportRow(row);
                }
                if (target == null)
                {
                    // A null target is created here, which is why it is passed by ref; an existing
                    // target keeps its object but its old table is replaced.
                    target = new csDataImport();
                }
                target.dtIccData = table;
                target.iCurRecordNo = 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 按条件、排序取指定字段到 target，distinct 为 true 时去掉重复记录
        /// </summary>
        public bool select(ref csDataImport target, bool distinct, string filter, string sort, params string[] fields)
        {
            try
            {
                DataView view = new DataView(dtIccData, filter, sort, DataViewRowState.CurrentRows);
                if (target == null)
                {
                    target = new csDataImport();
                }
                // ToTable keeps only the named columns, in the view's sort order; with distinct it
                // drops records whose kept values repeat.
                target.dtIccData = view.ToTable(distinct, fields);
                target.iCurRecordNo = 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 字符串装载与输出
        /// <summary>
        /// 装载带表头的管道串：按当前表头的字段数取表头行，其余为记录
        /// </summary>
        public void LoadIncludeHeadString(string data)
        {
            // The head width comes from the table already loaded, so with no head loaded
            // iFieldCounts is 0 and nothing is read.
            LoadIncludeHeadString(data, iFieldCounts, int.MaxValue);
        }

        /// <summary>
        /// 装载带表头的管道串：前 fieldNum 个值为表头，recordNum 含表头行
        /// </summary>
        public void LoadIncludeHeadString(string data, int fieldNum, int recordNum)
        {
            StringCollection tokens = SplitPipe(data);
            // With too few tokens for a head row, the current table and its records stay
            // untouched.
            if (fieldNum <= 0 || tokens.Count < fieldNum)
            {
                return;
            }
            StringCollection head = new StringCollection();
            for (int i = 0; i < fieldNum; i++)
            {
                head.Add(tokens[i]);
            }
            LoadHead(head, fieldNum);
            // Record r takes the tokens from r*fieldNum onward, and an incomplete trailing record
            // is skipped; e.g. fieldNum 2, recordNum 3 and "A|B|1|2|3|4|5|" give head A,B and
            // records (1,2) and (3,4).
            for (int r = 1; r < recordNum && (r + 1) * fieldNum <= tokens.Count; r++)
            {
                AddRecord(tokens, r * fieldNum);
            }
        }

        /// <summary>
        /// 按表头字段数把平铺的值追加为记录
        /// </summary>
        public void LoadAddLineList(StringCollection tokens)
        {
            // Starts at token 0, so the tokens must hold records only; a head of 3 with 7 tokens
            // gives two records and drops the last token, and a table with no columns adds
            // nothing.
            for (int start = 0; iFieldCounts > 0 && start + iFieldCounts <= tokens.Count; start += iFieldCounts)
            {
                AddRecord(tokens, start);
            }
        }

        /// <summary>
        /// 追加一条以 '|' 分隔的记录
        /// </summary>
        public void AddStringList(string pipeRecord)
        {
            StringCollection tokens = SplitPipe(pipeRecord);
            // Short records are padded with "" up to the head width, and AddRecord ignores any
            // tokens beyond it.
            while (tokens.Count < iFieldCounts)
            {
                tokens.Add("");
            }
            AddRecord(tokens, 0);
        }

        /// <summary>
        /// 第 fromRow 到 toRow 条记录（含）的管道串，不带表头
        /// </summary>
        public string SaveToString(int fromRow, int toRow)
        {
            StringBuilder sb = new StringBuilder();
            // A negative fromRow counts from 0 and toRow is capped at the last record, so (0,
            // int.MaxValue) writes every record; each value is written as it is, followed by '|'.
            for (int r = Math.Max(fromRow, 0); r <= toRow && r < iRecordCounts; r++)
            {
                foreach (DataColumn col in dtIccData.Columns)
                {
                    sb.Append(Convert.ToString(dtIccData.Rows[r][col])).Append('|');
                }
            }
            return sb.ToString();
        }

        private void AddRecord(StringCollection tokens, int start)
        {
            DataRow row = dtIccData.NewRow();
            // Callers must supply at least start + iFieldCounts tokens; StringCollection throws on
            // a shorter list.
            for (int i = 0; i < iFieldCounts; i++)
            {
                row[i] = tokens[start + i];
            }
            dtIccData.Rows.Add(row);
        }

        private static StringCollection SplitPipe(string text)
        {
            StringCollection tokens = new StringCollection();
            if (string.IsNullOrEmpty(text))
            {
                return tokens;
            }
            // 值中的 '|' 写作 "\|"
            foreach (string token in Regex.Split(text, @"(?<!\\)\|"))
            {
                tokens.Add(token.Replace("\\|", "|"));
            }
            if (text.EndsWith("|"))
            {
                // The terminating '|' leaves one empty token at the end of the split, and removing
                // it makes the token count equal the number of values.
                tokens.RemoveAt(tokens.Count - 1);
            }
            return tokens;
        }
        #endregion

        #region 文件
        /// <summary>
        /// 从带表头行的文件装载（制表符分隔）
        /// </summary>
        public void LoadFromFile(string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            StringCollection head = new StringCollection();
            // An empty file gives a table with no columns and no records.
            head.AddRange(lines.Length > 0 ? lines[0].Split('\t') : new string[0]);
            LoadHead(head, head.Count);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i] == "")
                {
                    // Blank lines after the head are skipped rather than stored as empty records.
                    continue;
                }
                StringCollection tokens = new StringCollection();
                tokens.AddRange(lines[i].Split('\t'));
                // Lines with fewer tabs than the head are padded with "", and extra values are
                // ignored.
                while (tokens.Count < iFieldCounts)
                {
                    tokens.Add("");
                }
                AddRecord(tokens, 0);
            }
            LocalFileName = path;
        }

        /// <summary>
        /// 写记录到文件，每条一行；bHead 为 true 时先写表头行
        /// </summary>
        public void SaveToFile(string path, bool bHead)
        {
            File.WriteAllText(path, ToLines(bHead), Encoding.UTF8);
        }

        /// <summary>
        /// 写表头行和记录到文件；bAppend 为 true 时追加到文件末尾
        /// </summary>
        public void SaveToFileExt(string path, bool bAppend)
        {
            if (bAppend)
            {
                // Each append writes the head line again before the records, so an appended file
                // repeats the head once per call.
                File.AppendAllText(path, ToLines(true), Encoding.UTF8);
            }
            else
            {
                File.WriteAllText(path, ToLines(true), Encoding.UTF8);
            }
        }

        private string ToLines(bool bHead)
        {
            StringBuilder sb = new StringBuilder();
            List<string> values = new List<string>();
            if (bHead)
            {
                foreach (DataColumn col in dtIccData.Columns)
                {
                    values.Add(col.ColumnName);
                }
                // Lines end with '\n' alone, and values are joined with tabs and not escaped,
                // which matches how LoadFromFile splits them.
                sb.Append(string.Join("\t", values)).Append('\n');
            }
            foreach (DataRow row in dtIccData.Rows)
            {
                values.Clear();
                foreach (DataColumn col in dtIccData.Columns)
                {
                    values.Add(Convert.ToString(row[col]));
                }
                sb.Append(string.Join("\t", values)).Append('\n');
            }
            return sb.ToString();
        }
        #endregion
    }
}
