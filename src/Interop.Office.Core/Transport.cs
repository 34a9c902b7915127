using System;

namespace Interop.Office.Core
{
    internal class Transport
    {
        internal string ipaddr = "";
        internal int port = 0;

        internal string CanLinkServer
        {
            get { throw new NotImplementedException("Transport"); }
        }

        internal string FileInfo(string serverPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal string[] ReadFileAndFolderName(string serverPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal string TCPDownFile(string serverPath, string clientFullPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal string TCPUpFile(string clientFullPath, string serverPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal string RenameFileOrFolder(string oldServerPath, string newServerPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal bool DeleteFileAndFolder(string serverPath)
        {
            throw new NotImplementedException("Transport");
        }

        internal string saveFolderToServer2(string localPath, string serverPath, ref int iNum)
        {
            throw new NotImplementedException("Transport");
        }
    }
}
