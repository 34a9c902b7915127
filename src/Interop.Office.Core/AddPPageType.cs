using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class AddPPageType : Form
    {
        internal AddPPageType()
        {
            throw new NotImplementedException("AddPPageType");
        }
    }
}
