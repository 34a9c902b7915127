using System;
using System.Collections;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class DisplayTable : Form
    {
        internal DisplayTable(string tableName, DBMethod db, string strSql)
        {
            throw new NotImplementedException("DisplayTable");
        }

        internal Hashtable htColumnNames = null;
        internal string Title = "";
    }
}
