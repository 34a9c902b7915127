using System;
using System.IO;

namespace Interop.Office.Core
{
    internal class AutoAddRef
    {
        internal AutoAddRef(bool bAlert, int iMaxLevel, string strKey)
        {
        }

        internal bool bHasEnced(string fullPath)
        {
            throw new NotImplementedException("AutoAddRef");
        }

        internal void DecOneFile(string fullPath, string outPath, bool bDeleteOld)
        {
            throw new NotImplementedException("AutoAddRef");
        }

        internal void OpenMddatPkgs(string strPath, bool bDeleteOld, ref int iSuc, ref int iErr)
        {
            throw new NotImplementedException("AutoAddRef");
        }

        internal void OpenOneMddatFile(string fullPath, bool bDeleteOld, ref int iSuc, ref int iErr)
        {
            throw new NotImplementedException("AutoAddRef");
        }

        internal void AutoAddFilesRef(DirectoryInfo di, ref string sInfo, ref int iCount, bool bEncry, bool bOnlyDat)
        {
            throw new NotImplementedException("AutoAddRef");
        }
    }
}
