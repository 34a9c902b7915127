/*
 * Builds a table with one row per SolidWorks part or assembly under the folder. Reading opens each
 * model and adds a column for each dimension (NAME@FEATURE) and each custom property (属性_NAME) the
 * first time it is met. Saving writes the table as tb.dat, plus a dot.dat that maps each dimension
 * column to itself, through backMethod's text conversion. The table lives in dt, so Save needs a
 * prior Read.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ZFileType
{
    //提取模型数据：用 SolidWorks 打开目录（含子目录）下的零件和装配体，读出尺寸和自定义属性，每个模型一行；
    //保存为目录下的尺寸表：tb.dat（规格列、尺寸列 D1@草图1、属性列 属性_材料）和 dot.dat（尺寸名对应的列）
    internal partial class SaveExcelTable : Form
    {
        private string strPath = "";
        private DataTable dt = null;

        internal SaveExcelTable(string strPath)
        {
            InitializeComponent();
            this.strPath = strPath;
            txtPath.Text = strPath;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            dt = new DataTable();
            dt.Columns.Add(PSetUp.FirstColName, typeof(string));
            FileInfo[] files = new DirectoryInfo(strPath).GetFiles("*", SearchOption.AllDirectories);
            // Ordinal sorting of full paths gives the same row order however the file system lists
            // the files.
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.FullName, b.FullName));
            foreach (FileInfo fi in files)
            {
                string ext = fi.Extension.ToLower();
                int iType = ext == ".sldprt" ? (int)swDocumentTypes_e.swDocPART : (ext == ".sldasm" ? (int)swDocumentTypes_e.swDocASSEMBLY : 0);
                if (iType == 0) continue;
                ModelDoc2 doc = (ModelDoc2)AllData.iSwApp.OpenDoc(fi.FullName, iType);
                // Files SolidWorks cannot open are skipped silently and get no row.
                if (doc == null) continue;
                DataRow dr = dt.NewRow();
                // The key column holds the file name without extension: M8.sldprt gives M8.
                // Same-named files in different subfolders give duplicate keys.
                dr[0] = fi.Name.Remove(fi.Name.Length - ext.Length);
                for (Feature f = (Feature)doc.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
                {
                    for (DisplayDimension dd = (DisplayDimension)f.GetFirstDisplayDimension(); dd != null; dd = (DisplayDimension)f.GetNextDisplayDimension(dd))
                    {
                        Dimension dim = (Dimension)dd.GetDimension();
                        // The column name is the dimension's full name, so the same dimension in
                        // different models shares one column. Models without it leave the cell
                        // DBNull.
                        SetCell(dr, dim.Name + "@" + f.Name, dim.GetValue2("").ToString());
                    }
                }
                string[] names = (string[])doc.Extension.get_CustomPropertyManager("").GetNames();
                if (names != null)
                {
                    foreach (string name in names)
                    {
                        // Only document-level properties are read here, not configuration-specific
                        // ones.
                        SetCell(dr, "属性_" + name, doc.GetCustomInfoValue("", name));
                    }
                }
                dt.Rows.Add(dr);
                // Each model is closed once read, so documents do not accumulate in SolidWorks.
                AllData.iSwApp.CloseDoc(doc.GetPathName());
            }
            dgvMain.DataSource = dt;
            StringOperate.Alert("提取了 " + dt.Rows.Count + " 个模型的数据！");
        }

        private void SetCell(DataRow dr, string colName, string value)
        {
            // A column first added while reading a later model also exists, as DBNull, in rows
            // added earlier.
            if (!dt.Columns.Contains(colName)) dt.Columns.Add(colName, typeof(string));
            dr[colName] = value;
        }

        //保存的形式与导入 tb.xls 后写的 tb.dat 相同
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                StringOperate.Alert("请先提取模型数据！");
                return;
            }
            string tbFile = strPath.TrimEnd('\\') + "\\tb.dat";
            // Declining to overwrite leaves both tb.dat and dot.dat unchanged.
            if (File.Exists(tbFile) && StringOperate.Alert("【" + tbFile + "】已经存在，要覆盖吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DataTable dtDot = new DataTable();
            dtDot.Columns.Add("dwgname", typeof(string));
            dtDot.Columns.Add("colname", typeof(string));
            foreach (DataColumn dc in dt.Columns)
            {
                // Only the dimension columns get a dot.dat row. The key column and the 属性_ columns
                // have no @ and are left out.
                if (dc.ColumnName.IndexOf('@') > 0) dtDot.Rows.Add(dc.ColumnName, dc.ColumnName);
            }
            backMethod bm = new backMethod();
            bm.WriteTextFileCreate(tbFile, bm.mAdd(bm.ChangeTBToString(dt)));
            bm.WriteTextFileCreate(tbFile.Replace("tb.dat", "dot.dat"), bm.mAdd(bm.ChangeTBToString(dtDot)));
            StringOperate.Alert("已保存为尺寸表：" + tbFile);
        }
    }
}
