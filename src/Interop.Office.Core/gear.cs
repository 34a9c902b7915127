namespace Interop.Office.Core
{
    //齿轮的参数
    internal class gear
    {
        internal double z;          //齿数
        internal double m;          //模数
        internal double x;          //变位系数
        internal double beta;       //螺旋角
        internal double alf_t;      //端面压力角
        internal double hax;        //齿顶高系数
        internal double cx;         //顶隙系数
        internal double Mt;         //端面模数
        internal double pfp;        //齿根圆角系数
        internal double Da;         //齿顶圆直径
        internal double Db;         //基圆直径
        internal double Df;         //齿根圆直径
        internal double Dn;         //分度圆直径
        internal double P;          //分度圆齿距
        internal double Sw;         //分度圆齿厚减薄量
        internal double Width;      //齿宽
        internal bool bOutGear = true;   //外齿轮
        internal bool bDirRight = true;  //右旋
    }
}
