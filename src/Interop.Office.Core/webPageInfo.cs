using System.Runtime.InteropServices;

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
    }
}
