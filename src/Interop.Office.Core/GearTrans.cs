/*
 * Holds the inputs and results of a gear pair, and the two gear objects that frmExpert_1 fills.
 */
using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //齿轮副的参数
    internal class GearTrans
    {
        internal bool Type = true;      //外齿轮
        internal bool Dir = true;       //左旋
        internal double Z1, Z2, B1, B2, B, M;
        internal double Da1, Df1, Da2, Df2;
        internal gear G1 = new gear();
        internal gear G2 = new gear();
    }
}
