/*
 * Shared helpers for the WinForms tests. They make temporary folders and per-test program folders
 * that AllData.StartUpPath points to. They read private members and call handlers through
 * reflection, pump messages with a timeout, and close message boxes on a timer. The assembly
 * attribute turns off parallel runs, because the helpers set process-wide statics such as
 * StartUpPath and the default proxy and scan Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Interop.Office.Core.Tests
{
    static class TestHelper
    {
        internal static string NewDir(string name)
        {
            // Eight hex characters of a new GUID keep each call's folder distinct; the folders are
            // left in the temp path.
            string dir = Path.Combine(Path.GetTempPath(), "mdtest_" + name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        //程序目录：app.cfg 指向模型库，symbol.mdb 从程序的输出目录复制
        internal static string NewStartUp(string libPath)
        {
            string dir = NewDir("app");
            File.WriteAllText(Path.Combine(dir, "app.cfg"), "LibMode=0\nLibPath=" + libPath + "\n");
            // symbol.mdb must sit next to the test assembly; File.Copy throws if it is not there.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestHelper).Assembly.Location), "symbol.mdb"), Path.Combine(dir, "symbol.mdb"));
            // StartUpPath is static, so the latest NewStartUp call decides where every form
            // created afterwards reads app.cfg and symbol.mdb.
            AllData.StartUpPath = dir;
            return dir;
        }

        internal static object Get(object o, string name)
        {
            // Passing a Type reads a static member, and passing an object reads an instance
            // member. Fields are tried before properties; if neither matches, GetProperty returns
            // null and the call throws.
            Type t = o as Type ?? o.GetType();
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo fi = t.GetField(name, bf);
            if (fi != null) return fi.GetValue(o is Type ? null : o);
            return t.GetProperty(name, bf).GetValue(o is Type ? null : o);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found, and args must match the parameters, e.g.
            // (null, EventArgs.Empty) for a click handler.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        //处理消息直到条件满足
        internal static void PumpUntil(Func<bool> cond, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 20 ms, pumping messages in between; the final assert checks cond once
            // more, so a condition met right at the deadline still passes.
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(cond(), "等待超时");
        }

        //运行 action，期间网络请求经本机 port 端口的代理（注册检查问的是迈迪的注册服务）
        internal static void WithProxy(int port, Action action)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // The previous proxy is restored even when the action throws.
            try { action(); }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        //运行 action，期间弹出的提示框被点“确定”关掉；返回提示框的文字
        internal static List<string> WithAlerts(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Message boxes are recognised by type name and their text is read from the
                    // private msgbox_text field; only one box is closed per 200 ms tick.
                    if (f.GetType().Name.IndexOf("MessageBox") != -1)
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                        break;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
