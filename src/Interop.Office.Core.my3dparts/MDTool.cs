using System;

namespace Interop.Office.Core.my3dparts
{
    internal class MDTool
    {
        internal string addCollectComp(int loginID, int compID, string strDesc, int iType)
        {
            throw new NotImplementedException("MDTool");
        }
    }
}
