using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class AddCompany : Form
    {
        internal AddCompany(string strCompName)
        {
            throw new NotImplementedException("AddCompany");
        }
    }
}
