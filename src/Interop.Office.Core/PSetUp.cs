/*
 * Keeps the program settings as static fields with built-in defaults, reads them from app.cfg
 * through cfgInfo, writes them back, and shows a form to edit them. LoadSetting runs at start-up
 * and again when the form opens, and a key that is missing or empty in the file keeps the field's
 * current value. btnOK_Click copies the controls into the fields and calls SaveSetting, which
 * writes each key with cfgInfo.setValue.
 */
using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //设置：静态的设置项保存在程序目录下的 app.cfg 中；窗体用来修改并保存它们
    internal partial class PSetUp : Form
    {
        internal static string FirstColName = "规格";
        internal static string ExcelExtension = ".xls";
        internal static int ReWriteAttType = 2;       //模型已有此属性时不写入：2 新值为空时 3 新值为空或等于默认值时 4 总是；小于2 时总是写入
        internal static int iDecimals = 2;
        internal static bool bIsKg = true;
        internal static bool bSetUniteIsKG = false;
        internal static bool bHiddenDims = false;
        internal static bool bIsMD = false;
        internal static bool bIsManager = false;
        internal static string strNameStyleWeb = "名称 规格";
        internal static string fntWeb_ServerIP = "127.0.0.1";
        internal static int fntWeb_ServerPort = 8001;
        internal static int iLibMode = 0;             //0:本机模型库 1:文件服务器 2:网络
        internal static string strLibPath = "";

        /// <summary>
        /// Loading here, before the Load handler fills the controls, makes the form show what
        /// app.cfg now holds. iTabIndex is capped at the last tab, e.g. 9 with three tabs selects
        /// tab 2.
        /// </summary>
        internal PSetUp(int iTabIndex)
        {
            InitializeComponent();
            LoadSetting();
            tabSetUp.SelectedIndex = Math.Min(iTabIndex, tabSetUp.TabCount - 1);
        }

        internal static void LoadSetting()
        {
            cfgInfo ci = new cfgInfo();
            FirstColName = backValue(ci, "FirstColName", FirstColName);
            ExcelExtension = backValue(ci, "ExcelExtension", ExcelExtension);
            // Convert.ToInt32 and Convert.ToBoolean throw FormatException on text that is not a
            // number or True/False, so a bad value in the file stops LoadSetting at that key.
            ReWriteAttType = Convert.ToInt32(backValue(ci, "ReWriteAttType", ReWriteAttType.ToString()));
            iDecimals = Convert.ToInt32(backValue(ci, "iDecimals", iDecimals.ToString()));
            bIsKg = Convert.ToBoolean(backValue(ci, "bIsKg", bIsKg.ToString()));
            bSetUniteIsKG = Convert.ToBoolean(backValue(ci, "bSetUniteIsKG", bSetUniteIsKG.ToString()));
            bHiddenDims = Convert.ToBoolean(backValue(ci, "bHiddenDims", bHiddenDims.ToString()));
            bIsMD = Convert.ToBoolean(backValue(ci, "bIsMD", bIsMD.ToString()));
            bIsManager = Convert.ToBoolean(backValue(ci, "bIsManager", bIsManager.ToString()));
            // These file keys differ from the field names: NameStyle, ServerIP, ServerPort,
            // LibMode and LibPath.
            strNameStyleWeb = backValue(ci, "NameStyle", strNameStyleWeb);
            fntWeb_ServerIP = backValue(ci, "ServerIP", fntWeb_ServerIP);
            fntWeb_ServerPort = Convert.ToInt32(backValue(ci, "ServerPort", fntWeb_ServerPort.ToString()));
            iLibMode = Convert.ToInt32(backValue(ci, "LibMode", iLibMode.ToString()));
            strLibPath = backValue(ci, "LibPath", strLibPath);
        }

        /// <summary>
        /// getValue returns an empty string for a missing file, a missing key or an empty value,
        /// and all three fall back to strDefault. So a setting saved as empty is read back as its
        /// current value.
        /// </summary>
        private static string backValue(cfgInfo ci, string key, string strDefault)
        {
            string s = ci.getValue(key);
            return s.Length > 0 ? s : strDefault;
        }

        internal static void SaveSetting()
        {
            // Each setValue call rereads and rewrites the whole file, so these twelve calls mean
            // twelve rewrites; comment lines and other keys are kept.
            cfgInfo ci = new cfgInfo();
            ci.setValue("FirstColName", FirstColName, ci.strFile);
            ci.setValue("ExcelExtension", ExcelExtension, ci.strFile);
            ci.setValue("ReWriteAttType", ReWriteAttType.ToString(), ci.strFile);
            ci.setValue("iDecimals", iDecimals.ToString(), ci.strFile);
            ci.setValue("bIsKg", bIsKg.ToString(), ci.strFile);
            ci.setValue("bSetUniteIsKG", bSetUniteIsKG.ToString(), ci.strFile);
            ci.setValue("bHiddenDims", bHiddenDims.ToString(), ci.strFile);
            ci.setValue("NameStyle", strNameStyleWeb, ci.strFile);
            ci.setValue("ServerIP", fntWeb_ServerIP, ci.strFile);
            ci.setValue("ServerPort", fntWeb_ServerPort.ToString(), ci.strFile);
            ci.setValue("LibMode", iLibMode.ToString(), ci.strFile);
            ci.setValue("LibPath", strLibPath, ci.strFile);
        }

        //文件名中不能用的字符换成“_”
        internal static string getNameReplaceCode(string strName)
        {
            // Each of the nine characters \ / : * ? " < > | becomes an underscore, then outer
            // spaces are trimmed, e.g. M8*20 becomes M8_20.
            foreach (char c in "\\/:*?\"<>|")
            {
                strName = strName.Replace(c, '_');
            }
            return strName.Trim();
        }

        private void PSetUp_Load(object sender, EventArgs e)
        {
            txtFirstColName.Text = FirstColName;
            txtExcelExtension.Text = ExcelExtension;
            // NumericUpDown.Value throws when a loaded value is outside the control's Minimum to
            // Maximum range, and cmbLibMode needs iLibMode to be a valid item index.
            numDecimals.Value = iDecimals;
            chkIsKg.Checked = bIsKg;
            chkSetUniteIsKG.Checked = bSetUniteIsKG;
            chkHiddenDims.Checked = bHiddenDims;
            numReWriteAttType.Value = ReWriteAttType;
            txtNameStyle.Text = strNameStyleWeb;
            cmbLibMode.SelectedIndex = iLibMode;
            txtLibPath.Text = strLibPath;
            txtServerIP.Text = fntWeb_ServerIP;
            numServerPort.Value = fntWeb_ServerPort;
        }

        private void btnLibPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txtLibPath.Text;
            if (fbd.ShowDialog() == DialogResult.OK) txtLibPath.Text = fbd.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FirstColName = txtFirstColName.Text.Trim();
            ExcelExtension = txtExcelExtension.Text.Trim();
            iDecimals = (int)numDecimals.Value;
            bIsKg = chkIsKg.Checked;
            bSetUniteIsKG = chkSetUniteIsKG.Checked;
            bHiddenDims = chkHiddenDims.Checked;
            ReWriteAttType = (int)numReWriteAttType.Value;
            strNameStyleWeb = txtNameStyle.Text.Trim();
            iLibMode = cmbLibMode.SelectedIndex;
            strLibPath = txtLibPath.Text.Trim();
            fntWeb_ServerIP = txtServerIP.Text.Trim();
            fntWeb_ServerPort = (int)numServerPort.Value;
            SaveSetting();
            // The fields change as soon as they are assigned, but the library mode and path take
            // effect only when the library is reopened.
            StringOperate.Alert("设置已保存，模型库的设置在重新打开零件库后生效！");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
