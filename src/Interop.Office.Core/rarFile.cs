using System.Diagnostics;

namespace Interop.Office.Core
{
    //用 WinRAR 的命令行程序 rar.exe（WinRAR 的安装目录在 PATH 中）压缩文件，等它压缩完再返回
    internal class rarFile
    {
        //把目录 folder 中的全部文件和子目录（不含 folder 本身的路径）压缩为 rarFile
        internal void RARFolder(string folder, string rarFile)
        {
            RunRar("a -r -ep1 -y \"" + rarFile + "\" \"" + folder.TrimEnd('\\') + "\\*\"", "");
        }

        //在工作目录 workPath 中把文件 file 压缩为 rarFile（都相对于 workPath）
        internal void RARSave(string file, string workPath, string rarFile)
        {
            RunRar("a -ep1 -y \"" + rarFile + "\" \"" + file + "\"", workPath);
        }

        private void RunRar(string strArgs, string workPath)
        {
            ProcessStartInfo psi = new ProcessStartInfo("rar.exe", strArgs);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.WorkingDirectory = workPath;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }
    }
}
