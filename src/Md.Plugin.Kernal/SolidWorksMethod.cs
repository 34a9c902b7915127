/*
 * Reads custom property values and mass properties from a SolidWorks model, converting the SI
 * values from GetMassProperties to mm³ and grams and rounding them.
 */
using System;
using SolidWorks.Interop.sldworks;

namespace Md.Plugin.Kernal
{
    //读取 SolidWorks 模型中的数据：属性值、体积、质量
    internal class SolidWorksMethod
    {
        //按名称取属性值：先取当前配置的属性，没有时取文件的属性
        internal string GetAttValueByName(string attName, ModelDoc2 swModel)
        {
            string strCfg = "";
            Configuration swConf = swModel.ConfigurationManager.ActiveConfiguration;
            if (swConf != null) strCfg = swConf.Name;
            string strValue = swModel.GetCustomInfoValue(strCfg, attName);
            // An empty value for the active configuration, whether the property is missing or set
            // to empty, falls back to the document-level property of the same name.
            if (strValue.Length == 0) strValue = swModel.GetCustomInfoValue("", attName);
            return strValue;
        }

        //零件的体积，单位 mm³
        internal double GetPartVolumn(ModelDoc2 swModel, int iDecimals)
        {
            // m³ to mm³ is ×1e9, so 1.2e-5 m³ gives 12000. A failed query gives 0.
            return Math.Round(GetMassProperty(swModel, 3) * 1e9, iDecimals);
        }

        //零件的质量，单位 g
        internal double GetPartWeight(ModelDoc2 swModel, int iDecimals)
        {
            return Math.Round(GetMassProperty(swModel, 5) * 1000, iDecimals);
        }

        //质量属性：3 体积（m³），5 质量（kg）
        private double GetMassProperty(ModelDoc2 swModel, int index)
        {
            int status = 0;
            double[] mp = (double[])swModel.Extension.GetMassProperties(1, ref status);
            // A nonzero status or a null array gives 0, which looks the same to callers as a body
            // of zero volume or mass.
            if (mp == null || status != 0) return 0;
            return mp[index];
        }
    }
}
