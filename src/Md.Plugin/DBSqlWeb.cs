using System;
using System.Data;
using System.Data.SqlClient;

namespace Md.Plugin
{
    internal class DBSqlWeb
    {
        internal SqlConnection cnR = null;
        internal SqlConnection cnW = null;

        internal int Excute(string strSql, string[] paramNames, object[] paramValues)
        {
            throw new NotImplementedException("DBSqlWeb");
        }

        internal object FirstValue(string strSql)
        {
            throw new NotImplementedException("DBSqlWeb");
        }

        internal DataTable DBTable(string strSql)
        {
            throw new NotImplementedException("DBSqlWeb");
        }

        internal int Insert(string tableName, string[] colNames, object[] values)
        {
            throw new NotImplementedException("DBSqlWeb");
        }

        internal string GetSizeStr(long lSize, int iDecimals)
        {
            throw new NotImplementedException("DBSqlWeb");
        }
    }
}
