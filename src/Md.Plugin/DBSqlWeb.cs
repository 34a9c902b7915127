/*
 * Wraps two SQL Server connections, one for reading and one for writing. Each call opens its
 * connection and closes it again before returning, so no connection stays open between calls.
 * Insert builds a parameterised statement and runs it through Excute.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Md.Plugin
{
    //网络上的 SQL Server 数据库：cnR 用来读，cnW 用来写（连接字符串是 app.cfg 中的 connstrSR、connstrSW）
    internal class DBSqlWeb
    {
        internal SqlConnection cnR = null;
        internal SqlConnection cnW = null;

        internal int Excute(string strSql, string[] paramNames, object[] paramValues)
        {
            SqlCommand cmd = new SqlCommand(strSql, cnW);
            for (int i = 0; paramNames != null && i < paramNames.Length; i++)
            {
                // A null value is sent as DBNull.Value so it reaches SQL as NULL. paramValues must
                // be at least as long as paramNames.
                cmd.Parameters.AddWithValue(paramNames[i], paramValues[i] ?? DBNull.Value);
            }
            try
            {
                cnW.Open();
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                cnW.Close();
            }
        }

        //第一行第一列的值，没有时为 null
        internal object FirstValue(string strSql)
        {
            try
            {
                cnR.Open();
                object o = new SqlCommand(strSql, cnR).ExecuteScalar();
                // No rows (null) and a NULL cell (DBNull) both come back as null.
                return o is DBNull ? null : o;
            }
            finally
            {
                cnR.Close();
            }
        }

        internal DataTable DBTable(string strSql)
        {
            DataTable dt = new DataTable();
            // The adapter opens cnR itself for the fill and closes it again.
            new SqlDataAdapter(strSql, cnR).Fill(dt);
            return dt;
        }

        //插入一行，返回插入的行数
        internal int Insert(string tableName, string[] colNames, object[] values)
        {
            string[] paramNames = new string[colNames.Length];
            for (int i = 0; i < colNames.Length; i++)
            {
                // Columns A,B in table T give insert into [T]([A],[B]) values(@p0,@p1), with
                // values bound in order.
                paramNames[i] = "@p" + i;
            }
            string strSql = "insert into [" + tableName + "]([" + string.Join("],[", colNames) + "]) values(" + string.Join(",", paramNames) + ")";
            return Excute(strSql, paramNames, values);
        }

        //文件大小的文字：按 1024 进位到 KB、MB、GB，保留 iDecimals 位小数
        internal string GetSizeStr(long lSize, int iDecimals)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double d = lSize;
            int i = 0;
            // Divides by 1024 until the value is under 1024 or the unit is TB. For example,
            // 1536000 bytes becomes 1500 KB, then 1.4648 MB, which prints as 1.46MB with 2
            // decimals.
            while (d >= 1024 && i < units.Length - 1)
            {
                d /= 1024;
                i++;
            }
            return Math.Round(d, iDecimals) + units[i];
        }
    }
}
