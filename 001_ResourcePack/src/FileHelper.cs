/*
 * Splits and rebuilds game paths by hand, reads and writes keys in ini files, and converts tab
 * files to and from DataTables. The path helpers cut at the last '\' or '/' with LastIndexOfAny.
 * The ini readers share ReadIniValue, which scans the file line by line for a section header and
 * then a key. WriteIniFile edits the whole file as a list of lines and writes it back. ReadTabFile
 * parses through TabFile, and SaveTabFile writes the same format, header line first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ResourcePack
{
    /// <summary>
    /// Path, ini and tab-file helpers shared by the editor and its tools. Paths use the game's '\' separator;
    /// a '/' is read as one too. Extensions are given and returned without the dot.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Both characters count as separators when cutting a path, but only NormalizeSplitChar
        /// rewrites '/' as '\'.
        /// </summary>
        private static readonly char[] s_Separators = { '\\', '/' };

        public static string NormalizeSplitChar(string strPath)
        {
            return strPath == null ? null : strPath.Replace('/', '\\');
        }

        /// <summary>The part of strFullPath below strBasePath, or strFullPath itself when it is not below it.</summary>
        public static string GetRelativePath(string strBasePath, string strFullPath)
        {
            return GetRelativePathNormalize(NormalizeSplitChar(strBasePath), NormalizeSplitChar(strFullPath));
        }

        /// <summary>
        /// Both paths must already use '\'. The base is trimmed of trailing '\' and given exactly
        /// one, and the prefix is compared without regard to case. So base "D:\Game" or "D:\Game\"
        /// with "d:\game\data\a.mesh" gives "data\a.mesh". A path equal to the base itself, or an
        /// empty or null base, comes back unchanged.
        /// </summary>
        public static string GetRelativePathNormalize(string strBasePath, string strFullPath)
        {
            if (string.IsNullOrEmpty(strBasePath) || strFullPath == null)
                return strFullPath;
            string strBase = strBasePath.TrimEnd('\\') + "\\";
            if (strFullPath.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                return strFullPath.Substring(strBase.Length);
            return strFullPath;
        }

        public static string GetDirectory(string strPath)
        {
            // "a\b\c.txt" gives "a\b" with no trailing separator. "c.txt" gives "". A null path
            // throws.
            int nIndex = strPath.LastIndexOfAny(s_Separators);
            return nIndex < 0 ? "" : strPath.Substring(0, nIndex);
        }

        public static string GetFileName(string strPath)
        {
            // With no separator LastIndexOfAny gives -1, so the +1 starts at 0 and the whole
            // string is the name.
            return strPath.Substring(strPath.LastIndexOfAny(s_Separators) + 1);
        }

        public static string GetFileNameNoExt(string strPath)
        {
            string strName = GetFileName(strPath);
            // Only the last dot of the name counts, never a dot in the directory. "x.v2\a.b.mesh"
            // gives "a.b", and ".ini" gives "".
            int nDot = strName.LastIndexOf('.');
            return nDot < 0 ? strName : strName.Substring(0, nDot);
        }

        public static string GetFileExt(string strPath)
        {
            string strName = GetFileName(strPath);
            int nDot = strName.LastIndexOf('.');
            return nDot < 0 ? "" : strName.Substring(nDot + 1);
        }

        public static string ReplaceFileExt(string strPath, string strExt)
        {
            string strName = GetFileName(strPath);
            int nDot = strName.LastIndexOf('.');
            // The stem is the path length minus the name length plus the dot's place in the name.
            // For "data\a.mesh" (11 characters) that is 11 - 6 + 1 = 6, so "data\a" is kept and
            // ext "mtl" gives "data\a.mtl". A name without a dot just gets the extension appended.
            string strStem = nDot < 0 ? strPath : strPath.Substring(0, strPath.Length - strName.Length + nDot);
            return strStem + "." + strExt;
        }

        public static void StringToFile(string strContent, string strFileName)
        {
            File.WriteAllText(strFileName, strContent);
        }

        /// <summary>
        /// Reads a key of an ini file into sbValue (at most nSize - 1 characters), strDefault where the file,
        /// section or key is missing. Returns the number of characters copied.
        /// </summary>
        public static int ReadIniFile(string strSection, string strKey, string strDefault, StringBuilder sbValue, int nSize, string strFileName)
        {
            string strValue = ReadIniValue(strSection, strKey, strFileName) ?? strDefault ?? "";
            // With nSize 4 and the value "12345", "123" is kept and 3 is returned. An nSize of 0
            // or less skips the cut.
            if (nSize > 0 && strValue.Length > nSize - 1)
                strValue = strValue.Substring(0, nSize - 1);
            sbValue.Clear();
            sbValue.Append(strValue);
            return strValue.Length;
        }

        public static bool SafeReadIntFromIniFile(string strSection, string strKey, string strDefault, string strFileName, out int nValue)
        {
            // True means the value actually used parsed, so a missing key with a numeric default
            // still returns true. False means the stored text failed, and nValue then comes from
            // strDefault, or 0 if that fails too.
            string strValue = ReadIniValue(strSection, strKey, strFileName) ?? strDefault;
            if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                return true;
            int.TryParse(strDefault, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue);
            return false;
        }

        public static bool SafeReadFloatFromIniFile(string strSection, string strKey, string strDefault, string strFileName, out float fValue)
        {
            string strValue = ReadIniValue(strSection, strKey, strFileName) ?? strDefault;
            // A trailing 'f' is trimmed, so "1.5f" reads 1.5. Parsing is invariant, so "1,5" fails
            // and falls back to the default.
            if (float.TryParse(strValue.TrimEnd('f', 'F'), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                return true;
            float.TryParse(strDefault.TrimEnd('f', 'F'), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue);
            return false;
        }

        /// <summary>Sets a key of an ini file, adding the section, the key or the file where they are missing.</summary>
        public static bool WriteIniFile(string strSection, string strKey, string strValue, string strFileName)
        {
            List<string> lines = File.Exists(strFileName) ? File.ReadAllLines(strFileName).ToList() : new List<string>();
            int nSection = lines.FindIndex(l => IsSection(l, strSection));
            if (nSection < 0)
            {
                lines.Add("[" + strSection + "]");
                lines.Add(strKey + "=" + strValue);
            }
            else
            {
                // The section runs until the next line that starts with '[' after leading blanks,
                // or to the end of the file.
                int nEnd = nSection + 1;
                while (nEnd < lines.Count && !lines[nEnd].TrimStart().StartsWith("["))
                    nEnd++;
                // Key names match case-sensitively after trimming, while section names ignore
                // case. Only the first match is replaced. A new key goes just before the next
                // header, after any blank lines that end the section.
                int nKey = lines.FindIndex(nSection + 1, nEnd - nSection - 1, l => KeyOf(l) == strKey);
                if (nKey < 0)
                    lines.Insert(nEnd, strKey + "=" + strValue);
                else
                    lines[nKey] = strKey + "=" + strValue;
            }
            // Every other line is written back as it was read. Failures surface as exceptions, so
            // the method never returns false.
            File.WriteAllLines(strFileName, lines);
            return true;
        }

        /// <summary>
        /// Returns null when the file or the key is missing, and the callers turn that into their
        /// default. Lines before the first header belong to no section. A section that appears
        /// twice is searched both times, and the first matching key wins. The value is everything
        /// after the first '=', trimmed.
        /// </summary>
        private static string ReadIniValue(string strSection, string strKey, string strFileName)
        {
            if (!File.Exists(strFileName))
                return null;
            bool bInSection = false;
            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                string strTrim = strLine.Trim();
                if (strTrim.StartsWith("["))
                    bInSection = IsSection(strTrim, strSection);
                else if (bInSection && KeyOf(strTrim) == strKey)
                    return strTrim.Substring(strTrim.IndexOf('=') + 1).Trim();
            }
            return null;
        }

        private static bool IsSection(string strLine, string strSection)
        {
            return string.Equals(strLine.Trim(), "[" + strSection + "]", StringComparison.OrdinalIgnoreCase);
        }

        private static string KeyOf(string strLine)
        {
            int nEqual = strLine.IndexOf('=');
            return nEqual < 0 ? null : strLine.Substring(0, nEqual).Trim();
        }

        /// <summary>A tab file as a table of strings: the first line names the columns; null where the file can't be read.</summary>
        public static DataTable ReadTabFile(string strFileName)
        {
            TabFile tabFile = new TabFile();
            if (!tabFile.OpenTabFile(strFileName))
                return null;
            DataTable dt = new DataTable();
            // Each header cell becomes a string column, and a repeated name makes Columns.Add
            // throw.
            foreach (string strColumn in tabFile.ColumnNames)
                dt.Columns.Add(strColumn);
            for (int i = 0; i < tabFile.GetRowNum(); i++)
            {
                DataRow row = dt.NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    string strValue;
                    // A row shorter than the header fills its missing cells with "", and cells
                    // past the header are dropped.
                    tabFile.GetString(i, dt.Columns[j].ColumnName, "", out strValue);
                    row[j] = strValue;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        public static void SaveTabFile(string strFileName, DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow row in dt.Rows)
                sb.AppendLine(string.Join("\t", row.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
            File.WriteAllText(strFileName, sb.ToString());
        }
    }
}
