using System;
using System.Windows.Forms;

namespace Md.Plugin.Manager
{
    //注册检查：由迈迪的注册服务决定是否是正版用户；strError 保存本机的机器码
    internal class Dbtool
    {
        internal TextBox strError = new TextBox();

        internal Dbtool()
        {
            strError.Text = Math.Abs((Environment.MachineName + Environment.ProcessorCount).GetHashCode()).ToString("X8");
        }

        internal bool hasconn(bool bAlert, Form owner)
        {
            throw new NotImplementedException("Dbtool");
        }

        internal bool hasclose()
        {
            throw new NotImplementedException("Dbtool");
        }
    }
}
