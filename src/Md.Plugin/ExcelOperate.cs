/*
 * Reads one worksheet into a DataTable of string columns through Excel automation, and kills Excel
 * processes started after a given time. The reader opens the workbook in a hidden instance with
 * alerts off. Its finally block closes the workbook without saving and quits Excel, on success, on
 * an early null return and on error.
 */
using System;
using System.Data;
using System.Diagnostics;
using Interop.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace Md.Plugin
{
    internal class ExcelOperate
    {
        //用 Excel 读取第 iSheet 个工作表的已用区域：第一行是列名，以后每行一条记录；空表返回 null
        internal DataTable GetTableFromExcelbyCOM(string excelFile, int iSheet)
        {
            Excel.Application app = new Excel.Application();
            app.Visible = false;
            app.DisplayAlerts = false;
            Excel.Workbook wb = null;
            try
            {
                wb = app.Workbooks.Open(excelFile);
                // The sheet index is 1-based, as Excel counts worksheets.
                Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[iSheet];
                Excel.Range ur = ws.UsedRange;
                int iRows = ur.Rows.Count;
                int iCols = ur.Columns.Count;
                if (iRows == 0 || iCols == 0) return null;

                DataTable dt = new DataTable();
                for (int j = 1; j <= iCols; j++)
                {
                    object v = ((Excel.Range)ur.Cells[1, j]).Value2;
                    // Header names are trimmed. Two equal non-empty names make Columns.Add throw,
                    // which the catch block reports as an alert and returns null.
                    dt.Columns.Add(v == null ? "" : v.ToString().Trim(), typeof(string));
                }
                for (int i = 2; i <= iRows; i++)
                {
                    DataRow dr = dt.NewRow();
                    for (int j = 1; j <= iCols; j++)
                    {
                        object v = ((Excel.Range)ur.Cells[i, j]).Value2;
                        // Every cell is stored as trimmed text. Value2 gives dates as numbers.
                        dr[j - 1] = v == null ? "" : v.ToString().Trim();
                    }
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            catch (Exception ex)
            {
                StringOperate.Alert("读取Excel文件出错：" + ex.Message);
                return null;
            }
            finally
            {
                if (wb != null) wb.Close(false);
                app.Quit();
            }
        }

        //关掉从 dtBeginTime 以后启动的 Excel 进程
        internal void KillExcelProcess(DateTime dtBeginTime, string strExcelFile)
        {
            // Any EXCEL process started at or after dtBeginTime is killed, whatever file it has
            // open.
            foreach (Process p in Process.GetProcessesByName("EXCEL"))
            {
                if (p.StartTime >= dtBeginTime) p.Kill();
            }
        }
    }
}
