/*
 * Parses a tab-separated file into a header list and rows of cells. OpenTabFile must run first.
 * The getters then find a cell by row index and column name, and fall back to a default wherever
 * the row or cell is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ResourcePack
{
    /// <summary>
    /// A tab-separated table: the first line names the columns, each further line is a row. Rows are numbered
    /// from 0; a cell is found by its column's name, and a missing cell gives the default.
    /// </summary>
    public class TabFile
    {
        private List<string> m_Columns = new List<string>();
        private List<string[]> m_Rows = new List<string[]>();

        public IList<string> ColumnNames
        {
            get { return m_Columns; }
        }

        public bool OpenTabFile(string strFileName)
        {
            // Clearing comes first, so a failed open leaves an empty table rather than the
            // previous file.
            m_Columns.Clear();
            m_Rows.Clear();
            if (!File.Exists(strFileName))
                return false;
            string[] lines = File.ReadAllLines(strFileName);
            if (lines.Length == 0)
                return false;
            m_Columns.AddRange(lines[0].Split('\t'));
            for (int i = 1; i < lines.Length; i++)
            {
                // Blank lines are skipped, so row numbers count only non-empty lines. A row may
                // hold fewer or more cells than the header.
                if (lines[i].Length > 0)
                    m_Rows.Add(lines[i].Split('\t'));
            }
            return true;
        }

        public int GetRowNum()
        {
            return m_Rows.Count;
        }

        public bool GetString(int nRow, string strColumn, string strDefault, out string strValue)
        {
            // A repeated column name resolves to its first occurrence, and a row too short for
            // that column gives the default.
            int nColumn = m_Columns.IndexOf(strColumn);
            if (nRow < 0 || nRow >= m_Rows.Count || nColumn < 0 || nColumn >= m_Rows[nRow].Length)
            {
                strValue = strDefault;
                return false;
            }
            strValue = m_Rows[nRow][nColumn];
            return true;
        }

        public bool GetInteger(int nRow, string strColumn, int nDefault, out int nValue)
        {
            string strValue;
            // "12a" or a missing cell both give nDefault and false.
            if (GetString(nRow, strColumn, null, out strValue) &&
                int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                return true;
            nValue = nDefault;
            return false;
        }
    }
}
