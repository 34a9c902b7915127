/*
 * Writes the text as UTF-8 to a new temp file named from the current tick count, so each call gets
 * its own file, then opens it through the shell.
 */
using System;
using System.IO;
using System.Text;
using Interop.Office.Core;

namespace Md.Plugin
{
    //把文本写入临时目录下的 .txt 文件，用系统的文本编辑器打开
    internal class Notebook
    {
        internal void OpenNoteBook(string strText)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "MDNote" + DateTime.Now.Ticks.ToString() + ".txt");
            File.WriteAllText(fileName, strText, Encoding.UTF8);
            StringOperate.OpenByShell(fileName);
        }
    }
}
