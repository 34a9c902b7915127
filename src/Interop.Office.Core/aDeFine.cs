/*
 * Gear-geometry helpers: the involute function and its numeric inverse, table lookups and
 * rounding, and generation of involute tooth-flank points for a gear object. GetPoints and
 * GetPoints1 both call Inv to get the flank's angular offset. They sample the rotated involute in
 * 0.02-radian steps into a 101-row array, trim leading points when the running SolidWorks major
 * revision is 17 or later, and store the point count and helix lead in row 100. Ainv inverts Inv
 * by successively finer grid scans, and the remaining helpers are independent arithmetic
 * utilities.
 */
using System;
using System.Windows.Forms;
using ControlTemplates;
using Md.Plugin;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows;


namespace Interop.Office.Core
{
    class aDeFine
    {
        /// <summary>
        /// Static, so one pair is shared by all instances of the class.
        /// </summary>
        internal static Material gMat1, gMat2;

        /// <summary>
        /// Involute function tan(a) − a. With bAngle true the input is first converted from
        /// degrees, so 20 gives about 0.0149. A one-argument call binds to the overload below,
        /// because C# prefers the candidate that needs no default argument.
        /// </summary>
        internal double Inv(double a, bool bAngle = false)
        {
            if (bAngle) a = a * Math.PI / 180;
            return Math.Tan(a) - a;
        }

        internal double Inv(double a)
        {
            return Math.Tan(a) - a;
        }

        /// <summary>
        /// Finds the angle in radians whose tan(a) − a equals dA1. It scans upward in steps of 0.1,
        /// then 0.01, and so on down to 0.0000001, each stage restarting one step below the first
        /// angle whose involute exceeded the target. The arithmetic is single precision, so steps
        /// and bounds are approximate. Example: 0.014904 first overshoots near 0.4, is rebracketed
        /// between 0.34 and 0.35, and converges near 0.349.
        /// </summary>
        internal double Ainv(double dA1)
        {
            float A = Convert.ToSingle(dA1);
            float fOld = 0;
            float fOldMin = 0, Fmax=0 ;

            // Fmax starts at 0 so the first pass runs, then is raised to about pi/2 inside the
            // loop, keeping the scan below the tangent's pole.
            for (float iA = 0; iA <= Fmax; iA += 0.1f)
			{
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.1f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
                Fmax = 1.570796f;
	        }

	        // Each later stage scans from fOldMin to one finer step past fOld; a stage with no
	        // overshoot leaves both bounds as they were.
	        float fMax=fOld+0.01f; 
            float fStepNum_2 = fOldMin;
            for (float iA = fStepNum_2; iA <= fMax; iA += 0.01f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.01f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }

	        float fMax_1=fOld+0.001f; 
	        for (float iA = fOldMin; iA <= fMax_1; iA += 0.001f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.001f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }

	        float fMax_2 = fOld + 0.0001f;
	        for (float iA = fOldMin; iA <= fMax_2; iA += 0.0001f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.0001f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }

	        float fMax_3 = fOld + 0.00001f;
	        for (float iA = fOldMin; iA <= fMax_3; iA += 0.00001f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.00001f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }

	        float fMax_4 = fOld + 0.000001f;
	        for (float iA = fOldMin; iA <= fMax_4; iA += 0.000001f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        fOldMin= iA-0.000001f;
			        fOld= iA;
			        break;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }
    
            float fMax_5 = fOld + 0.0000001f;
	        for (float iA = fOldMin; iA <= fMax_5; iA += 0.0000001f)
	        {
		        if (Math.Tan(iA) - iA > A)
		        {
			        // Returns the midpoint between the last angle below the target and the first
			        // above it.
			        return iA - 0.00000005;
		        }
		        if (Math.Tan(iA) - iA == A) return iA;
	        }

	        // Reached when the finest stage finds neither an overshoot nor an exact match.
	        return 0;
        }

        /// <summary>
        /// Returns the first entry strictly greater than t, so Arr is expected ascending; if none
        /// is greater, t comes back. With {1, 2, 4}, t = 2 gives 4 and t = 5 gives 5.
        /// </summary>
        internal double GetArr(double[] Arr, double t)
        {
            for (int i = 0; i < Arr.Length; i++)
            {
                if (t < Arr[i]) return Arr[i];
            }
            return t;
        }


        /// <summary>
        /// Returns the geometric mean of the two entries bracketing t, e.g. {4, 6, 10} with t = 7
        /// gives sqrt(60) ≈ 7.75. Below the first entry, that entry is returned; at or above the
        /// last entry, the result is 0.
        /// </summary>
        internal double TGetFromArr(double[] Arr, double t)
        {
            if (t < Arr[0]) return Arr[0];

            // Since t < Arr[0] was handled above, no match happens at i = 0, so Arr[i - 1] stays
            // in range.
            for (short i = 0; i < Arr.Length; i++)
            {
                if (t < Arr[i]) return Math.Sqrt(Arr[i] * Arr[i - 1]); //=EXP(LN($Q9)/2+LN($Q8)/2)
            }	         
            return 0;
        }

        /// <summary>
        /// Scales a class-5 value by sqrt(2) per class step: class 7 doubles it and class 3 halves
        /// it.
        /// </summary>
        internal double TCalFromFive(double dFive, short iClass)
        {
            return dFive * Math.Pow(Math.Sqrt(2), iClass - 5);
        }


        /// <summary>
        /// Rounds to whole units above 10, to halves above 5 and to tenths otherwise, then divides
        /// by 1000. So 12.4 gives 0.012, 7.3 gives 0.0075 and 3.46 gives 0.0035. Math.Round rounds
        /// midpoints to even here. Any exception is shown through StringOperate.Alert and 0 is
        /// returned.
        /// </summary>
        internal double TGetRoundValue(double dValue)
        {
            try
            {
                if (dValue > 10) return Math.Round(dValue) / 1000;
                if (dValue > 5) return Math.Round(dValue * 2) / 2000;
                return Math.Round(dValue, 1) / 1000;
            }
            catch (Exception E)
            {
                StringOperate.Alert(E.Message);
            }
            return 0;
        }

        /// <summary>
        /// Builds one involute flank from G's stored diameters. Point rows run from 0 to at most
        /// 96, and row 100 holds the point count and helix lead.
        /// </summary>
        internal double[,] GetPoints(gear G)
        {
            double dBzw = 0, t, Inv;
            double[,] rtn = new double[101, 2];

            // Angular offset that rotates the involute into tooth position. It is negated for the
            // point formulas and later used in absolute value for the root point.
            if (G.bOutGear) Inv = (G.P - G.Sw) / G.Dn - this.Inv(G.alf_t);
            else Inv = (Math.PI / 4 - G.x * Math.Tan(G.alf_t)) * G.Mt / 1000 / G.Dn * 2 - this.Inv(G.alf_t);

            Inv = -Inv;

            short iBeginNum = 1;

            if (G.bOutGear)//外齿轮
            {
                // Starts at 0 when the base radius exceeds the start radius (Df/2 plus
                // pfp·Mt/1000); otherwise it takes the arccosine of their ratio, so Math.Acos
                // never gets a ratio above 1.
                if (G.Db > G.Df + G.pfp * 2 * G.Mt / 1000) t = 0;
                else t = Math.Acos(G.Db / 2 / (G.Df / 2 + G.pfp * G.Mt / 1000));
                iBeginNum = 1;
                double i;
                // Counts 0.02-radian steps until the rotated y passes Da/1.8 or the count exceeds
                // 95. The count starts at 1 and includes the breaking step, so it is at most 96.
                for (i = t; i <= 2; i += 0.02)
                {
                    double m0 = G.Db / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + G.Db / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    iBeginNum++;
                    if (m0 > G.Da / 1.8 || iBeginNum > 95) break;
                }
                i = t;
                // Writes iBeginNum + 1 points from the same start, leaving row 100 free.
                for (long j = 0; j <= iBeginNum; j++)
                {
                    rtn[j, 0] = G.Db / 2 * Math.Cos(Inv) * (Math.Sin(i) - i * Math.Cos(i)) - G.Db / 2 * Math.Sin(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    rtn[j, 1] = G.Db / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + G.Db / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    i += 0.02;
                }
            }
            else//内齿轮
            {
                // For an internal gear the scan starts at Da and stops once y passes Df/2,
                // counting from 0.
                if (G.Db > G.Da) t = 0;
                else t = Math.Acos(G.Db / G.Da);

                iBeginNum = 0;
                double i;
                for (i = t; i <= 2; i += 0.02)
                {
                    double a1 = G.Db / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + G.Db / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    iBeginNum++;
                    if (a1 > G.Df / 2 || iBeginNum > 95) break;
                }
                i = t;
                for (long j = 0; j <= iBeginNum; j++)
                {
                    rtn[j, 0] = G.Db / 2 * Math.Cos(Inv) * (Math.Sin(i) - i * Math.Cos(i)) - G.Db / 2 * Math.Sin(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    rtn[j, 1] = G.Db / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + G.Db / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    i += 0.02;
                }
            }

            Inv = Math.Abs(Inv);
            if (G.bOutGear)
            {
                // For an external gear, row 0 becomes a root-circle point, rotated back from the
                // offset by pfp·Mt/1000 over the start radius. A negative x is clamped to 0.00001.
                rtn[0, 0] = G.Df / 2 * Math.Sin(Inv - G.pfp * G.Mt / 1000 / (G.Df / 2 + G.pfp * G.Mt / 1000));
                rtn[0, 1] = G.Df / 2 * Math.Cos(Inv - G.pfp * G.Mt / 1000 / (G.Df / 2 + G.pfp * G.Mt / 1000));
                if (rtn[0, 0] < 0) rtn[0, 0] = 0.00001;
            }
            // Helix lead pi·Dn/tan(beta); a beta of 0 makes it positive infinity for positive Dn.
            dBzw = Math.PI * G.Dn / Math.Tan(G.beta);

            // The major revision is the text before the first '.' of the SolidWorks revision
            // string.
            string gSWRVersion = AllData.iSwApp.RevisionNumber();
            int iSWRVersion = Convert.ToInt16(gSWRVersion.Remove(gSWRVersion.IndexOf('.')));
            if (iSWRVersion >= 17)
            {
                // From revision 17 on, fewer teeth drop more flank points after row 0: 6 below 15
                // teeth, one fewer per 5 teeth, none from 40. Example: z = 22 gives 4, so rows 5
                // onward shift up to row 1 and iBeginNum falls by 4.
                short iD_Num = 6;
                if (G.z >= 15) iD_Num = 5;
                if (G.z >= 20) iD_Num = 4;
                if (G.z >= 25) iD_Num = 3;
                if (G.z >= 30) iD_Num = 2;
                if (G.z >= 35) iD_Num = 1;
                if (G.z >= 40) iD_Num = 0;

                if (iD_Num > 0)
                {
                    iBeginNum -= iD_Num;
                    double[,] bPtX = new double[101, 2];
                    bPtX[0, 0] = rtn[0, 0];
                    bPtX[0, 1] = rtn[0, 1];
                    for (int i = 1; i < (101 - iD_Num); i++)
                    {
                        bPtX[i, 0] = rtn[i + iD_Num, 0];
                        bPtX[i, 1] = rtn[i + iD_Num, 1];
                    }
                    rtn = bPtX;
                }
            }

            // Row 100 carries metadata rather than a point.
            rtn[100, 0] = iBeginNum;
            rtn[100, 1] = dBzw;

            // Keeps the first x below the second by pulling row 0 to 80% of row 1's x.
            if (rtn[0, 0] >= rtn[1, 0])
            {
                rtn[0, 0] = rtn[1, 0] * 0.8;
            }
            return rtn;
        }

        /// <summary>
        /// Same flank construction as GetPoints, but the diameters are derived from G.m, G.z,
        /// G.hax, G.x and G.cx. With m = 2, z = 20, hax = 1, x = 0 and cx = 0.25, dPD/1000 = 0.04,
        /// dDa = 0.044 and dDf = 0.035.
        /// </summary>
        internal double[,] GetPoints1(gear G)
        {
            double dBzw = 0, t, Inv;
            double[,] rtn = new double[101, 2];

            double dPD = G.m * G.z;
            double dDa, rb;
            double sda = (G.hax + G.x) * G.m / 1000;
            dDa = dPD / 1000 + 2 * sda;

            // rb holds the full diameter d·cos(alf_t) and is halved wherever a radius is needed,
            // like Db in GetPoints.
            rb = dPD * Math.Cos(G.alf_t) / 1000;

            double dDf;
            double sdf = (G.hax + G.cx - G.x) * G.m / 1000;
            dDf = dPD / 1000 - 2 * sdf;
            if (G.bOutGear) Inv = (G.P - G.Sw) / (dPD / 1000) - this.Inv(G.alf_t);
            else Inv = (Math.PI / 4 - G.x * Math.Tan(G.alf_t)) * G.Mt / 1000 / (dPD / 1000) * 2 - this.Inv(G.alf_t);

            Inv = -Inv;

            short iBeginNum = 1;

            if (G.bOutGear)//外齿轮
            {
                if (rb > dDf + G.pfp * 2 * G.Mt / 1000) t = 0;
                else t = Math.Acos(rb / 2 / (dDf / 2 + G.pfp * G.Mt / 1000));
                iBeginNum = 1;
                double i;
                for (i = t; i <= 2; i += 0.02)
                {
                    double m0 = rb / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + rb / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    iBeginNum++;
                    if (m0 > dDa / 1.8 || iBeginNum > 95) break;
                }
                i = t;

                for (long j = 0; j <= iBeginNum; j++)
                {
                    rtn[j, 0] = rb / 2 * Math.Cos(Inv) * (Math.Sin(i) - i * Math.Cos(i)) - rb / 2 * Math.Sin(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    rtn[j, 1] = rb / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + rb / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    i += 0.02;
                }
            }
            else//内齿轮
            {
                // rb/2 over dDa/2 equals rb/dDa, and the guard keeps it at most 1.
                if (rb > dDa) t = 0;
                else t = Math.Acos(rb / 2 / (dDa / 2));
                iBeginNum = 0;
                double i;
                for (i = t; i <= 2; i += 0.02)
                {
                    double a1 = rb / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + rb / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    iBeginNum++;
                    if (a1 > dDf / 2 || iBeginNum > 95) break;
                }
                i = t;
                for (long j = 0; j <= iBeginNum; j++)
                {
                    rtn[j, 0] = rb / 2 * Math.Cos(Inv) * (Math.Sin(i) - i * Math.Cos(i)) - rb / 2 * Math.Sin(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    rtn[j, 1] = rb / 2 * Math.Sin(Inv) * (Math.Sin(i) - i * Math.Cos(i)) + rb / 2 * Math.Cos(Inv) * (Math.Cos(i) + i * Math.Sin(i));
                    i += 0.02;
                }
            }

            Inv = Math.Abs(Inv);
            if (G.bOutGear)
            {
                rtn[0, 0] = dDf / 2 * Math.Sin(Inv - G.pfp * G.Mt / 1000 / (dDf / 2 + G.pfp * G.Mt / 1000));
                rtn[0, 1] = dDf / 2 * Math.Cos(Inv - G.pfp * G.Mt / 1000 / (dDf / 2 + G.pfp * G.Mt / 1000));
                if (rtn[0, 0] < 0) rtn[0, 0] = 0.00001;
            }
            dBzw = Math.PI * dPD /1000 / Math.Tan(G.beta);

            string gSWRVersion = AllData.iSwApp.RevisionNumber();
            int iSWRVersion = Convert.ToInt16(gSWRVersion.Remove(gSWRVersion.IndexOf('.')));
            if (iSWRVersion >= 17)
            {
                short iD_Num = 6;
                if (G.z >= 15) iD_Num = 5;
                if (G.z >= 20) iD_Num = 4;
                if (G.z >= 25) iD_Num = 3;
                if (G.z >= 30) iD_Num = 2;
                if (G.z >= 35) iD_Num = 1;
                if (G.z >= 40) iD_Num = 0;

                if (iD_Num > 0)
                {
                    iBeginNum -= iD_Num;
                    double[,] bPtX = new double[101, 2];
                    bPtX[0, 0] = rtn[0, 0];
                    bPtX[0, 1] = rtn[0, 1];
                    for (int i = 1; i < (101 - iD_Num); i++)
                    {
                        bPtX[i, 0] = rtn[i + iD_Num, 0];
                        bPtX[i, 1] = rtn[i + iD_Num, 1];
                    }
                    rtn = bPtX;
                }

                
            }
            
            rtn[100, 0] = iBeginNum;
            rtn[100, 1] = dBzw;

            if (rtn[0, 0] >= rtn[1, 0])
            {
                rtn[0, 0] = rtn[1, 0] * 0.8;
            }
            return rtn;
        }

        /// <summary>
        /// Sums every element of dX but divides by iNsum, not dX.Length. An iNsum of 0 yields
        /// infinity or NaN rather than an exception.
        /// </summary>
        double Average(double[] dX, short iNsum)
        {
            double dAverage =0;
            for (int i = 0; i < dX.Length; i++)
            {
                dAverage += dX[i];
            }
            return dAverage / iNsum;
        }
        /// <summary>
        /// Linear interpolation iNi/iNsum of the way from dXmin to dXmax, e.g. 0, 10, 4, 1 gives
        /// 2.5. The arithmetic is in double, so iNsum = 0 gives infinity or NaN, not an exception.
        /// </summary>
        double SumAverage(double dXmin, double dXmax, short iNsum, short iNi)
        {
            try
            {
                return dXmin + (dXmax - dXmin) * iNi / iNsum;
            }
            catch (Exception E)
            {
                StringOperate.Alert(E.Message);
            }
            return 0;
        }

        /// <summary>
        /// Waits about sp seconds while pumping the Windows Forms message queue. Convert.ToInt16
        /// rounds to whole seconds with ties to even, so 2.5 waits 2 seconds. sp itself is not
        /// modified.
        /// </summary>
        void Delay(ref double sp)
        {
            TimeSpan span = new TimeSpan(0, 0, Convert.ToInt16(sp));
            DateTime begin = DateTime.Now;
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while (DateTime.Now - begin <= span);
        }


    }
}
