/*
 * Runs SQL against a local SQLite file. Each method extracts the Data Source path from Connstr,
 * opens a fresh connection, does one operation and closes the connection when its using block
 * ends. Connstr must be filled first, as AllData.getDBMethod does, and no connection or
 * transaction is kept between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Interop.Office.Core
{
    //本地数据库（连接字符串中的 Data Source 文件），在这里以 SQLite 文件打开
    internal class DBMethod
    {
        internal string Connstr = "";

        private SqliteConnection OpenConn()
        {
            // Takes the text after Data Source= up to the next semicolon, case-insensitively, and
            // turns backslashes into the platform separator. So C:\app\symbol.mdb stays as it is
            // on Windows and becomes C:/app/symbol.mdb on Linux.
            string file = Regex.Match(Connstr, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            SqliteConnection conn = new SqliteConnection("Data Source=" + file.Replace('\\', Path.DirectorySeparatorChar));
            conn.Open();
            return conn;
        }

        internal DataTable DBTable(string strSql)
        {
            using (SqliteConnection conn = OpenConn())
            {
                DataTable dt = new DataTable();
                // The table is filled while the connection is open; the returned DataTable stays
                // usable after the connection closes.
                new SqliteDataAdapter(strSql, conn).Fill(dt);
                return dt;
            }
        }

        internal int Excute(string strSql)
        {
            using (SqliteConnection conn = OpenConn())
            {
                return new SqliteCommand(strSql, conn).ExecuteNonQuery();
            }
        }

        internal object FirstValue(string strSql, string[] paramNames, string[] paramValues)
        {
            using (SqliteConnection conn = OpenConn())
            {
                SqliteCommand cmd = new SqliteCommand(strSql, conn);
                // A null paramNames means no parameters. paramValues must be at least as long as
                // paramNames, and each value is bound as a string.
                for (int i = 0; paramNames != null && i < paramNames.Length; i++)
                {
                    cmd.Parameters.AddWithValue(paramNames[i], paramValues[i]);
                }
                // ExecuteScalar returns the first column of the first row, or null when the query
                // returns no rows.
                return cmd.ExecuteScalar();
            }
        }

        //把修改过的表写回数据库：strSql 是读出这个表的查询，表要有主键
        internal int UpdateTable(DataTable dt, string strSql)
        {
            using (SqliteConnection conn = OpenConn())
            {
                SqliteDataAdapter da = new SqliteDataAdapter(strSql, conn);
                // The command builder attaches to the adapter and generates INSERT, UPDATE and
                // DELETE statements from the query's table and key, which is why the table needs a
                // primary key.
                new SqliteCommandBuilder(da);
                return da.Update(dt);
            }
        }

        //把文件的内容作为参数 paramName 执行 strSql
        internal int WriteFile(string fullPath, string strSql, string paramName, bool bCompress)
        {
            using (SqliteConnection conn = OpenConn())
            {
                SqliteCommand cmd = new SqliteCommand(strSql, conn);
                // The whole file is read into memory and bound as a byte array.
                cmd.Parameters.AddWithValue(paramName, File.ReadAllBytes(fullPath));
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
