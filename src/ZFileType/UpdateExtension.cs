using System;
using System.Windows.Forms;

namespace ZFileType
{
    internal class UpdateExtension : Form
    {
        internal UpdateExtension(string strPath)
        {
            throw new NotImplementedException("UpdateExtension");
        }
    }
}
