using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Md.Plugin
{
    //把文本写入临时目录下的 .txt 文件，用记事本打开
    internal class Notebook
    {
        internal void OpenNoteBook(string strText)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "MDNote" + DateTime.Now.Ticks.ToString() + ".txt");
            File.WriteAllText(fileName, strText, Encoding.UTF8);
            Process.Start("notepad.exe", "\"" + fileName + "\"");
        }
    }
}
