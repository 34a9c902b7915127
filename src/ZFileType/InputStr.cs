using System;
using System.Windows.Forms;

namespace ZFileType
{
    internal class InputStr : Form
    {
        internal InputStr(string[] items)
        {
            throw new NotImplementedException("InputStr");
        }

        internal ComboBox comboBox1 = null;
        internal GroupBox groupSelect = null;
        internal int iType = 0;
    }
}
