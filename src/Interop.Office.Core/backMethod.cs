/*
 * Reads and writes dat tables. readDatFileToTB removes an MDDAT1: or MDDAT2: header, decodes the
 * rest and builds a DataTable of string columns, while ChangeTBToString turns a table back into
 * tab-separated text. mAdd and mAdd2 produce the two headed forms with mEnc. mEnc and mDec undo
 * each other: they XOR the UTF-8 bytes with a repeating key and use Base64. The file helpers fall
 * back to an empty string on a read error and write UTF-8 without a byte-order mark.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Md.Plugin.Manager;

namespace Interop.Office.Core
{
    //dat 数据表：第一行是列名，以后每行一个规格，单元格之间用制表符分开。
    //文件有三种形式：原始文本；mAdd 都可用（"MDDAT1:" 开头）；mAdd2 只有注册用户能用（"MDDAT2:" 开头）
    internal class backMethod
    {
        private const string strHead1 = "MDDAT1:";
        private const string strHead2 = "MDDAT2:";
        private static readonly byte[] bKey = Encoding.ASCII.GetBytes("MaiDiPartsLib");

        //读取 dat 文件为数据表；bFixBlank 返回文件是不是只有注册用户能用的形式
        internal DataTable readDatFileToTB(string fullPath, ref bool bFixBlank)
        {
            string str = ReadTextFile(fullPath, Encoding.UTF8, false);
            bFixBlank = str.StartsWith(strHead2);
            if (str.StartsWith(strHead1) || bFixBlank)
            {
                try
                {
                    // Both headers are seven characters long, so cutting strHead1.Length removes
                    // either one. Text that is not valid Base64 makes mDec throw, and the method
                    // then returns null.
                    str = mDec(str.Substring(strHead1.Length));
                }
                catch
                {
                    return null;
                }
            }
            // CRLF and LF endings both work, and trailing empty lines are removed so they do not
            // become rows. A missing or unreadable file reads as an empty string, which returns
            // null below.
            string[] lines = str.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            if (lines[0].Length == 0) return null;

            DataTable dt = new DataTable();
            foreach (string colName in lines[0].Split('\t'))
            {
                // A repeated column name rejects the whole file.
                if (dt.Columns.Contains(colName)) return null;
                dt.Columns.Add(colName, typeof(string));
            }
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                DataRow dr = dt.NewRow();
                // Short lines leave the remaining cells DBNull and extra cells are ignored; e.g.
                // three columns and the line a, tab, b give a, b and DBNull.
                for (int j = 0; j < cells.Length && j < dt.Columns.Count; j++)
                {
                    dr[j] = cells[j];
                }
                dt.Rows.Add(dr);
            }
            // For the MDDAT2: form, an extra column 注册提示: is appended when this call returns
            // false; ChangeTBToString leaves it out again.
            if (bFixBlank && !new Dbtool().hasconn(false, null))
            {
                dt.Columns.Add("注册提示:", typeof(string));
            }
            return dt;
        }

        //数据表转为文本：第一行列名，以后每行一个规格；读取时加上的“注册提示:”列不写入；没有表时是空串
        internal string ChangeTBToString(DataTable dt)
        {
            if (dt == null) return "";
            StringBuilder sb = new StringBuilder();
            if (dt.Columns.Contains("注册提示:"))
            {
                // Removing the column from a copy leaves the caller's table unchanged.
                dt = dt.Copy();
                dt.Columns.Remove("注册提示:");
            }
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (i > 0) sb.Append('\t');
                sb.Append(dt.Columns[i].ColumnName);
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped because their values cannot be read. Each row starts
                // with CRLF, so the text has no trailing line break.
                if (dr.RowState == DataRowState.Deleted) continue;
                sb.Append("\r\n");
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0) sb.Append('\t');
                    // CR is dropped and tabs and LF become spaces, so one row stays one line with
                    // the right number of fields; DBNull prints as empty.
                    sb.Append(dr[i].ToString().Replace('\t', ' ').Replace("\r", "").Replace('\n', ' '));
                }
            }
            return sb.ToString();
        }

        //转为都可用的形式
        internal string mAdd(string str)
        {
            return strHead1 + mEnc(str);
        }

        //转为只有注册用户能用的形式
        internal string mAdd2(string str)
        {
            return strHead2 + mEnc(str);
        }

        //文件是不是只有注册用户能用的形式
        internal bool bAdd2(string fullPath)
        {
            // A missing file gives false; otherwise the whole file is read to test its header.
            return File.Exists(fullPath) && ReadTextFile(fullPath, Encoding.UTF8, false).StartsWith(strHead2);
        }

        private string mEnc(string str)
        {
            byte[] bs = Encoding.UTF8.GetBytes(str);
            // Byte i is XORed with key byte i mod key length. XOR with the same byte restores the
            // original, so mDec runs the same loop after Base64 decoding.
            for (int i = 0; i < bs.Length; i++) bs[i] ^= bKey[i % bKey.Length];
            return Convert.ToBase64String(bs);
        }

        private string mDec(string str)
        {
            // Trim removes whitespace around the Base64 text, such as a trailing newline in the
            // file.
            byte[] bs = Convert.FromBase64String(str.Trim());
            for (int i = 0; i < bs.Length; i++) bs[i] ^= bKey[i % bKey.Length];
            return Encoding.UTF8.GetString(bs);
        }

        internal string ReadTextFile(string fullPath, Encoding converter, bool bAlert)
        {
            try
            {
                // A null encoding means UTF-8. Any read error gives an empty string, with a
                // message only when bAlert is set.
                return File.ReadAllText(fullPath, converter ?? Encoding.UTF8);
            }
            catch (Exception ex)
            {
                if (bAlert) StringOperate.Alert("读取文件出错：" + ex.Message);
                return "";
            }
        }

        internal bool WriteTextFileCreate(string fullPath, string str, Encoding converter = null)
        {
            try
            {
                // The default writes UTF-8 without a byte-order mark; a failure shows a message
                // and returns false.
                File.WriteAllText(fullPath, str, converter ?? new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                StringOperate.Alert("保存文件出错：" + ex.Message);
                return false;
            }
        }
    }
}
