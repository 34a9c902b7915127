/*
 * Checks whether this machine is registered by sending the machine code held in strError to the
 * registration service. hasconn can also tell the user to register with that code when the answer
 * is not yes.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Md.Plugin.Manager
{
    //注册检查：由迈迪的注册服务决定是否是正版用户；strError 保存本机的机器码
    internal class Dbtool
    {
        internal TextBox strError = new TextBox();

        internal Dbtool()
        {
            // The machine code is the machine name plus the processor count, hashed and shown as
            // eight hex digits.
            strError.Text = Math.Abs((Environment.MachineName + Environment.ProcessorCount).GetHashCode()).ToString("X8");
        }

        internal bool hasconn(bool bAlert, Form owner)
        {
            bool bReg = hasclose();
            if (!bReg && bAlert)
            {
                MessageBox.Show(owner, "本机还没有注册，不能使用此功能！\r\n请把本机的机器码 " + strError.Text + " 发给迈迪公司注册。", "提示");
            }
            return bReg;
        }

        //向注册服务询问本机的机器码是否已注册：服务回答 1 才是已注册，拒绝、没有回答或出错都是未注册
        internal bool hasclose()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://www.partsportal.example/reg/check.aspx?code=" + strError.Text);
                // The five-second limit keeps an unreachable service from hanging the UI. A
                // timeout counts as unregistered.
                req.Timeout = 5000;
                using (WebResponse res = req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    return sr.ReadToEnd().Trim() == "1";
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
