using System;
using SolidWorks.Interop.sldworks;

namespace Md.Plugin.Kernal
{
    internal class SolidWorksMethod
    {
        internal string GetAttValueByName(string attName, ModelDoc2 swModel)
        {
            throw new NotImplementedException("SolidWorksMethod");
        }

        internal double GetPartVolumn(ModelDoc2 swModel, int iDecimals)
        {
            throw new NotImplementedException("SolidWorksMethod");
        }

        internal double GetPartWeight(ModelDoc2 swModel, int iDecimals)
        {
            throw new NotImplementedException("SolidWorksMethod");
        }
    }
}
