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
            if (AllData.iSwApp == null || AllData.iSwApp.GetCurrentLanguage().ToLower().StartsWith("chinese"))
                return strChineseName;
            return strChineseName.Replace("螺旋线/涡状线", "Helix/Spiral");
        }
    }
}
