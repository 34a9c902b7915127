using System;
using System.Collections;
using System.Windows.Forms;

namespace Md.Plugin.Kernal
{
    internal class TransWeb
    {
        internal static int LoginID = 0;
        internal static bool bOnline = false;
        internal static bool bStopDown = false;
        internal static Hashtable htWebCfg = new Hashtable();
        internal static Hashtable htWebParams = new Hashtable();

        internal string WebFileInfo(string serverPath)
        {
            throw new NotImplementedException("TransWeb");
        }

        internal string WebDownFile(string webPath, string clientFullPath, ToolStripProgressBar pb, long lServerSize)
        {
            throw new NotImplementedException("TransWeb");
        }
    }
}
