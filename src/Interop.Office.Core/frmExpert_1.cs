using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class frmExpert_1 : Form
    {
        internal GearTrans Trans = new GearTrans();
        internal NumericUpDown numZ1 = new NumericUpDown();
        internal NumericUpDown numZ2 = new NumericUpDown();

        internal void frmExpert_Load(object sender, EventArgs e)
        {
            throw new NotImplementedException("frmExpert_1");
        }

        internal void btnCalculate_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("frmExpert_1");
        }
    }
}
