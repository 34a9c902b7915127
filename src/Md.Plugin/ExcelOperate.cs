using System;
using System.Data;

namespace Md.Plugin
{
    internal class ExcelOperate
    {
        internal DataTable GetTableFromExcelbyCOM(string excelFile, int iSheet)
        {
            throw new NotImplementedException("ExcelOperate");
        }

        internal void KillExcelProcess(DateTime dtBeginTime, string strExcelFile)
        {
            throw new NotImplementedException("ExcelOperate");
        }
    }
}
