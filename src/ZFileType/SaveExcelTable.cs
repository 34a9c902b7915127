using System;
using System.Windows.Forms;

namespace ZFileType
{
    internal class SaveExcelTable : Form
    {
        internal SaveExcelTable(string strPath)
        {
            throw new NotImplementedException("SaveExcelTable");
        }
    }
}
