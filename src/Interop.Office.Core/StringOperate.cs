/*
 * Shared helpers: message boxes with a fixed or given caption, a feature-name lookup that depends
 * on the SolidWorks language, and opening a path with the system's default program.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class StringOperate
    {
        internal static DialogResult Alert(string strMsg)
        {
            return MessageBox.Show(strMsg, "提示");
        }

        internal static DialogResult Alert(string strMsg, string strCaption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(strMsg, strCaption, buttons, icon);
        }

        //调试用的提示，标题注明是调试信息
        internal static DialogResult AlertDebug(string strMsg)
        {
            return MessageBox.Show(strMsg, "调试信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //SolidWorks 中的特征名称：中文版用中文名称，其他语言版本用英文名称
        internal static string CEN(string strChineseName)
        {
            // With no SolidWorks object, or a language starting with chinese, the Chinese name is
            // returned. Otherwise only the one listed Chinese name is replaced, and any other name
            // passes through unchanged.
            if (AllData.iSwApp == null || AllData.iSwApp.GetCurrentLanguage().ToLower().StartsWith("chinese"))
                return strChineseName;
            return strChineseName.Replace("螺旋线/涡状线", "Helix/Spiral");
        }

        //用系统默认的程序打开网址、文件或目录，同 Process.Start(path)；Linux 上 Mono 的 Process.Start 打不开
        //网址和文件（找到 xdg-open 却不运行它），就直接交给 xdg-open
        internal static void OpenByShell(string path)
        {
            // On Unix the path is wrapped in quotes and its backslashes become slashes, e.g. C:\a
            // b\x.pdf is passed as "C:/a b/x.pdf".
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            else
                Process.Start(path);
        }
    }
}
