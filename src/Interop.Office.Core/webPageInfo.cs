/*
 * Exposed to the page's scripts as a COM-visible object. Login changes go into TransWeb's static
 * state. A chosen part's nonempty parameters go into TransWeb.htWebParams, then the owning
 * fntWebCompany form is asked to build the part.
 */
using System.Runtime.InteropServices;
using Md.Plugin.Kernal;

namespace Interop.Office.Core
{
    //网页中的脚本通过 window.external 访问的对象
    [ComVisible(true)]
    public class webPageInfo
    {
        private fntWebCompany fnt = null;

        internal webPageInfo(fntWebCompany frm)
        {
            fnt = frm;
        }

        //用户在网页上登录（loginID > 0）或退出（0）
        public void SetLogin(int loginID)
        {
            TransWeb.LoginID = loginID;
            TransWeb.bOnline = loginID > 0;
        }

        //网页上选中的零件：模型库中的路径 weburl 或企业 compID，规格 style，create 为 1 时生成；空的参数不传
        public void CreatePart(string weburl, string compID, string style, string create, string loginID, string mdt)
        {
            string[] keys = { "weburl", "compID", "style", "create", "LoginID", "Mdt" };
            string[] vals = { weburl, compID, style, create, loginID, mdt };
            for (int i = 0; i < keys.Length; i++)
            {
                // Only nonempty values overwrite their key. A null or empty argument leaves any
                // value an earlier call stored under that key.
                if (vals[i] != null && vals[i].Length > 0) TransWeb.htWebParams[keys[i]] = vals[i];
            }
            fnt.AutoCreateOnePart();
        }
    }
}
