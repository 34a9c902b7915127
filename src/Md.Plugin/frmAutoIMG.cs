using System;
using System.Windows.Forms;

namespace Md.Plugin
{
    internal class frmAutoIMG : Form
    {
        internal frmAutoIMG(string strPath)
        {
            throw new NotImplementedException("frmAutoIMG");
        }
    }
}
