using System;

namespace Interop.Office.Core
{
    internal class rarFile
    {
        internal void RARFolder(string folder, string rarFile)
        {
            throw new NotImplementedException("rarFile");
        }

        internal void RARSave(string file, string workPath, string rarFile)
        {
            throw new NotImplementedException("rarFile");
        }
    }
}
