using System;
using System.Data;
using System.Text;

namespace Interop.Office.Core
{
    internal class backMethod
    {
        internal DataTable readDatFileToTB(string fullPath, ref bool bFixBlank)
        {
            throw new NotImplementedException("backMethod");
        }

        internal string ChangeTBToString(DataTable dt)
        {
            throw new NotImplementedException("backMethod");
        }

        internal string mAdd(string str)
        {
            throw new NotImplementedException("backMethod");
        }

        internal string mAdd2(string str)
        {
            throw new NotImplementedException("backMethod");
        }

        internal bool bAdd2(string fullPath)
        {
            throw new NotImplementedException("backMethod");
        }

        internal string ReadTextFile(string fullPath, Encoding converter, bool bAlert)
        {
            throw new NotImplementedException("backMethod");
        }

        internal bool WriteTextFileCreate(string fullPath, string str, Encoding converter = null)
        {
            throw new NotImplementedException("backMethod");
        }
    }
}
