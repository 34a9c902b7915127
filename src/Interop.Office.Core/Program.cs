/*
 * Starts the application. It creates the SolidWorks application object into AllData.iSwApp and
 * loads settings, then runs the dat editor when the first argument ends in .dat,
 * case-insensitively, and the company library window otherwise.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace Interop.Office.Core
{
    static class Program
    {
        //宿主程序的部分：SolidWorks 交给 AllData.iSwApp，然后打开零件库；参数是 .dat 文件时打开 dat 编辑器
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // iSwApp and the settings are set before any form runs, because forms and helpers such
            // as StringOperate.CEN read them.
            AllData.iSwApp = new SldWorks();
            PSetUp.LoadSetting();
            if (args.Length > 0 && args[0].ToLower().EndsWith(".dat"))
                Application.Run(new ZFileType.MainForm(args[0]));
            else
                Application.Run(new fntWebCompany());
        }
    }
}
