/*
 * Computes the diameters of a gear pair. Trans must be filled before Load, which copies its values
 * into the controls and sets standard tooth coefficients on both gears. btnCalculate_Click reads
 * the controls back and fills each gear through SetGear. It then copies the tip and root diameters
 * into Trans and shows all diameters in millimetres.
 */
using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //齿轮副专家：由齿数、模数、螺旋角、变位系数算出两个齿轮的分度圆、齿顶圆、齿根圆和基圆直径（单位 m，同 SolidWorks）
    internal partial class frmExpert_1 : Form
    {
        internal GearTrans Trans = new GearTrans();
        private const double dAlpha = 20;   //法向压力角（度）

        internal frmExpert_1()
        {
            InitializeComponent();
        }

        //齿轮副的默认值：调用者给出的齿数、模数、螺旋角、类型显示到界面上，两个齿轮取标准齿形的系数
        internal void frmExpert_Load(object sender, EventArgs e)
        {
            // Zero values keep the control defaults. Setting Value throws when a given number is
            // outside the control's range.
            if (Trans.Z1 > 0) numZ1.Value = Convert.ToDecimal(Trans.Z1);
            if (Trans.Z2 > 0) numZ2.Value = Convert.ToDecimal(Trans.Z2);
            if (Trans.M > 0) numM.Value = Convert.ToDecimal(Trans.M);
            numBeta.Value = Convert.ToDecimal(Trans.B);
            chkIn.Checked = !Trans.Type;
            foreach (gear G in new gear[] { Trans.G1, Trans.G2 })
            {
                G.hax = 1;       //齿顶高系数
                G.cx = 0.25;     //顶隙系数
                G.pfp = 0.38;    //齿根圆角系数
            }
        }

        internal void btnCalculate_Click(object sender, EventArgs e)
        {
            Trans.Z1 = Convert.ToDouble(numZ1.Value);
            Trans.Z2 = Convert.ToDouble(numZ2.Value);
            Trans.M = Convert.ToDouble(numM.Value);
            Trans.B = Convert.ToDouble(numBeta.Value);
            Trans.Type = !chkIn.Checked;
            //外啮合的两个齿轮旋向相反，内啮合的相同；Dir 为左旋
            SetGear(Trans.G1, Trans.Z1, Convert.ToDouble(numX1.Value), Trans.B1, true, !Trans.Dir);
            SetGear(Trans.G2, Trans.Z2, Convert.ToDouble(numX2.Value), Trans.B2, Trans.Type, Trans.Type ? Trans.Dir : !Trans.Dir);
            Trans.Da1 = Trans.G1.Da;
            Trans.Df1 = Trans.G1.Df;
            Trans.Da2 = Trans.G2.Da;
            Trans.Df2 = Trans.G2.Df;
            txtResult.Text = "齿轮1：" + Diameters(Trans.G1) + Environment.NewLine + "齿轮2：" + Diameters(Trans.G2);
        }

        private void SetGear(gear G, double z, double x, double width, bool bOut, bool bRight)
        {
            G.z = z;
            G.m = Trans.M;
            G.x = x;
            // Transverse modulus Mt = m/cos β and transverse pressure angle αt = atan(tan 20°/cos
            // β). For example, z=20, m=2, β=0 give Mt=2, Dn=0.04 m and Db=0.04·cos20°≈0.03759 m.
            G.beta = Trans.B * Math.PI / 180;
            G.Mt = G.m / Math.Cos(G.beta);
            G.alf_t = Math.Atan(Math.Tan(dAlpha * Math.PI / 180) / Math.Cos(G.beta));
            // Dividing by 1000 turns millimetres into metres.
            G.Dn = G.z * G.Mt / 1000;
            G.Db = G.Dn * Math.Cos(G.alf_t);
            if (bOut)
            {
                // For example, an external gear with z=20, m=2, x=0, hax=1, cx=0.25 gets
                // Da=0.04+0.004=0.044 m and Df=0.04−0.005=0.035 m.
                G.Da = G.Dn + 2 * (G.hax + x) * G.m / 1000;
                G.Df = G.Dn - 2 * (G.hax + G.cx - x) * G.m / 1000;
            }
            else
            {//内齿轮：齿顶圆在分度圆内，齿根圆在分度圆外
                // For example, an internal gear with z=60, m=2, x=0 gets Dn=0.12 m,
                // Da=0.12−0.004=0.116 m and Df=0.12+0.005=0.125 m.
                G.Da = G.Dn - 2 * (G.hax - x) * G.m / 1000;
                G.Df = G.Dn + 2 * (G.hax + G.cx + x) * G.m / 1000;
            }
            G.P = Math.PI * G.Mt / 1000;   //端面齿距
            // With x=0 and Mt=2 the thickness is π mm, half the pitch of 2π mm, stored in metres.
            G.Sw = (Math.PI / 2 + 2 * x * Math.Tan(dAlpha * Math.PI / 180)) * G.Mt / 1000;   //端面分度圆齿厚
            G.Width = width / 1000;
            G.bOutGear = bOut;
            G.bDirRight = bRight;
        }

        private string Diameters(gear G)
        {
            // Each diameter is converted back from metres to millimetres and rounded to three
            // decimals.
            return "d=" + Math.Round(G.Dn * 1000, 3) + " da=" + Math.Round(G.Da * 1000, 3)
                + " df=" + Math.Round(G.Df * 1000, 3) + " db=" + Math.Round(G.Db * 1000, 3) + " (mm)";
        }
    }
}
