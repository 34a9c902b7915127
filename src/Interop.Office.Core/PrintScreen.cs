using System;
using System.Windows.Forms;
using System.Drawing;

namespace Interop.Office.Core
{
    internal class PrintScreen : Form
    {
        internal PrintScreen(ref Form form)
        {
            throw new NotImplementedException("PrintScreen");
        }

        internal Image BackBmp = null;
    }
}
