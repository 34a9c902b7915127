using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class StrReplace : Form
    {
        internal StrReplace(DataGridView dgv, string colName)
        {
            throw new NotImplementedException("StrReplace");
        }
    }
}
