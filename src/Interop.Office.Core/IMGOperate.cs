using System;
using System.Drawing;

namespace Interop.Office.Core
{
    internal class IMGOperate
    {
        internal void CreateAAAPicture_jpg(string folder, bool bOverWrite)
        {
            throw new NotImplementedException("IMGOperate");
        }

        internal bool KiSaveAsJPEG(Image img, string fullPath, int quality)
        {
            throw new NotImplementedException("IMGOperate");
        }
    }
}
