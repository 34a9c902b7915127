/*
 * Loads the selected tree node's parts table and description page into a WinForms form, and
 * fetches files from a server or web library when they are needed. SetDataGridViews builds the dt
 * table from a tbdat file, an Excel workbook or the node's model file names, and ShowDT binds it
 * to dgvMain, turning columns with marker names into hidden, renamed or combo-box columns.
 * CreateOneNodeHtm writes a generated block of images, links and a table into the node's
 * description HTML. SetTechInfo shows that page, and webInfo_DocumentCompleted adds a stylesheet,
 * a script and thumbnail click handlers to it. CheckAndDownFile, ReadFileAndFolderName and
 * BackServerPath map local paths to "MD3DParts\..." server paths and choose between the local
 * disk, the TCP server and the web. Each tab loads lazily, guarded by the bOk0, bOK1 and bOK2
 * flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Management;
using System.Web;

using Md.Plugin;
using Md.Plugin.Kernal;

using System.Diagnostics;

namespace Interop.Office.Core
{
    internal partial class fntWebCompany : Form
    {
        /// <summary>
        /// Builds dt for the current node and displays it, while folder nodes just get an empty
        /// grid. The sources are tried in order: the tbdat file, then an Excel "tb" workbook that
        /// is converted, saved as tbdat and uploaded, then rows made from .swb/.end/.x_b/.all file
        /// names, and last .sldprt files with path and savename columns. dtDim comes from the
        /// node's strDotdat file and is kept in step with column renames.
        /// </summary>
        private void SetDataGridViews()
        {
            if (CurrTNInfo == null) return;
            if (!CurrTNInfo.bIsFile)
            {
                
                dgvMain.Columns.Clear();
                return;
            }

            firstColName = PSetUp.FirstColName;

            // A null dt here means there is no usable tbdat table, and that is what switches on
            // each fallback below.
            dt = BackDTByFullPath(CurrTNInfo.strTbdat);
            dtDim = BackDTByFullPath(CurrTNInfo.strDotdat);

            // The workbook is only tried when the node's file list names it, and it is downloaded
            // first if the library is on a server.
            if (dt == null && CurrTNInfo.arFiles.Contains("tb" + PSetUp.ExcelExtension))
            {
                string excelFile = CurrTNInfo.strFullPath + "tb" + PSetUp.ExcelExtension;
                CheckAndDownFile(excelFile);
                if (File.Exists(excelFile))
                {
                    // The time is taken just before the COM read and passed to KillExcelProcess
                    // after the read.
                    DateTime dtBeginTime = DateTime.Now;
                    ExcelOperate ExcelOp = new ExcelOperate();
                    dt = ExcelOp.GetTableFromExcelbyCOM(excelFile, 1); 
                    ExcelOp.KillExcelProcess(dtBeginTime, null);
                    if (dt != null)
                    {
                        // Drops a first data row that only repeats the header, for example a
                        // column named "型号" whose row 0 also reads "型号". The check is skipped when
                        // there is only one row, so the table is never emptied this way.
                        if (dt.Rows.Count > 1 && dt.Columns[0].ColumnName == dt.Rows[0][0].ToString()) dt.Rows.RemoveAt(0);

                        // The converted text is written to the tbdat path and uploaded, so on the
                        // next visit BackDTByFullPath finds the tbdat and Excel is not opened
                        // again.
                        string s = bm.ChangeTBToString(dt);
                        s = bm.mAdd(s);
                        bm.WriteTextFileCreate(CurrTNInfo.strTbdat, s, null);
                        tsp.TCPUpFile(CurrTNInfo.strTbdat, BackServerPath(CurrTNInfo.strTbdat));
                    }
                }
            }


            // Renames column 0 to the configured first-column name, but only when no other column
            // already has that name, because a duplicate name would make the rename fail. dtDim
            // rows whose colname pointed at the old name are rewritten so the dimension entries
            // still match their column.
            if (dt != null && dt.Columns[0].ColumnName != firstColName)
            {
                string c0 = dt.Columns[0].ColumnName;
                if (!dt.Columns.Contains(firstColName))
                {
                    dt.Columns[0].ColumnName = firstColName;
                    if (dtDim != null&&dtDim.Columns.Contains("colname"))
                    {
                        foreach (DataRow r in dtDim.Rows)
                        {
                            if (r["colname"].ToString() == c0)
                            {
                                r["colname"] = firstColName;
                            }
                        }
                    }
                }
            }

            // If the table still has no "规格" column, column 0 takes that name and firstColName
            // follows it, so later lookups by firstColName hit the same column.
            if (dt != null && !dt.Columns.Contains("规格"))
            {
                firstColName=dt.Columns[0].ColumnName = "规格";
            }

            // Fallback from model file names: each file whose lowercased extension is one of the
            // four listed gets one row holding the name without its extension, for example
            // "M6x20.X_B" becomes "M6x20". The table is created on the first match, so dt stays
            // null when nothing matches.
            if (dt == null)
            {
                foreach (object file in CurrTNInfo.arFiles)
                {
                    // pointi > 0 skips names with no dot and names that start with a dot.
                    int pointi = file.ToString().LastIndexOf('.');
                    if (pointi > 0)
                    {
                        string FileType = file.ToString().Substring(pointi).ToLower();
                        if (FileType == ".swb" || FileType == ".end"
                            || FileType == ".x_b" || FileType == ".all")
                        {
                            if (dt == null)
                            {
                                dt = new DataTable();
                                dt.Columns.Add(firstColName, typeof(string));
                            }
                            DataRow row = dt.NewRow();
                            row[firstColName] = file.ToString().Remove(file.ToString().LastIndexOf('.'));
                            dt.Rows.Add(row);
                        }
                    }
                }
            }

            // This last fallback always creates a table, so ShowDT never receives a null dt; with
            // no .sldprt files it is an empty three-column table. Path.GetExtension keeps the
            // case, so only the exact lowercase ".sldprt" matches here.
            if (dt == null)
            {
                dt = new DataTable();
                dt.Columns.Add(firstColName, typeof(string));
                dt.Columns.Add("path", typeof(string));
                dt.Columns.Add("savename", typeof(string));
                foreach (object file in CurrTNInfo.arFiles)
                {
                    string FileType = Path.GetExtension(file.ToString());
                    if (FileType == ".sldprt")
                    {
                        DataRow row = dt.NewRow();
                        row[firstColName] = file.ToString().Remove(file.ToString().LastIndexOf('.'));
                        row["path"] = file.ToString();
                        row["savename"] = file.ToString();
                        dt.Rows.Add(row);
                    }
                }
            }
            ShowDT();
        }

        //显示数据表 dt：隐藏列、属性列和下拉列表列，再载入属性栏
        private void ShowDT()
        {
            // bInDT1 records that the grid shows dt, which ReBindDGV checks. atLoadingTreeNode
            // makes dgvMain_SelectionChanged ignore the selection events fired while the grid is
            // rebound.
            bInDT1 = true;
            atLoadingTreeNode = true;
            dgvMain.CurrentCell = null;
            dgvMain.Columns.Clear();
           
            // Autosizing is off while the data source is assigned and is set to AllCells
            // afterwards.
            dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            dgvMain.DataSource = dt; 
            dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            atLoadingTreeNode = false;

            // Columns are classified by markers in their names, checked in this order: a "属性_"
            // prefix is left as it is; "##" or "@@" hides the column; a leading "#" is stripped
            // from the header; "#$" hides the column and, at the end of the name, makes a combo
            // list. Because of the order, "#a#$" falls into the "#" branch and gets the header
            // "a#$" rather than a list. Columns.Count is read again on every pass, because list
            // columns are inserted and removed inside the loop.
            for (int i = 0; i < dgvMain.Columns.Count; i++)
            {
                string colname = dgvMain.Columns[i].Name;
 
                if (colname.StartsWith("属性_"))
                {
                    //添加时已经从零件中读取，并进行位移生成，此处无需再进行设置
                }
                else if (colname.IndexOf("##") != -1 || colname.IndexOf("@@") != -1)
                {
                    dgvMain.Columns[i].Visible = false;
                }
                else if (colname.StartsWith("#"))
                {
                    dgvMain.Columns[i].HeaderText = colname.TrimStart(new char[] { '#' });
                }
                else if (colname.IndexOf("#$") != -1)
                {
                    DataGridViewColumn column = dgvMain.Columns[i];
                    column.Visible = false;

                    // The hidden original is renamed (every "#$" becomes "#$#") so the new combo
                    // column can take the original name. Inserting the combo at i moves the
                    // original to i+1, and it is removed at the end of this branch, after its
                    // values have been copied into the combo items.
                    if (colname.EndsWith("#$"))//列表
                    {
                        column.HeaderText = (column.Name = column.Name.Replace("#$", "#$#"));
                        // The grid becomes editable and EditOnEnter opens a combo cell as soon as
                        // it is entered.
                        dgvMain.ReadOnly = false;
                        DataGridViewComboBoxColumn DGVCBC = new DataGridViewComboBoxColumn();
                        DGVCBC.HeaderText = colname.Replace("#$", "");
                        DGVCBC.Name = colname;
                        dgvMain.Columns.Insert(i, DGVCBC);

                        dgvMain.EditMode = DataGridViewEditMode.EditOnEnter;
                        // The sibling columns colname+"data" and colname+"style" supply item lists
                        // per row. Each list starts with the hidden column's own value, and the
                        // first item becomes the selected value. For example, value "M6" with data
                        // "M8,M10" gives ["M6","M8","M10"] and shows "M6". When both columns
                        // exist, the style list set later replaces the data list for that row.
                        bool BHasData = dgvMain.Columns.Contains(colname + "data");
                        bool BHasStyle = dgvMain.Columns.Contains(colname + "style");
                        for (int j = 0; j < dgvMain.Rows.Count; j++)
                        {


                            if (BHasData)
                            {
                                String sSomeData = "";
                                if (dgvMain.Rows[j].Cells[column.Name].Value != null)
                                {
                                    sSomeData += dgvMain.Rows[j].Cells[column.Name].Value.ToString()+",";
                                }
                                object CurrGridVD = dgvMain.Rows[j].Cells[colname + "data"].Value;
                                if (CurrGridVD != null)
                                {
                                    // A data value of "0" on a row after the first reuses the
                                    // previous row's items without that row's own first value. For
                                    // example, if row 0 has ["M6","M8","M10"] and row 1 has value
                                    // "M5" and data "0", row 1 gets ["M5","M8","M10"]. If the
                                    // previous row got no list, its DataSource is null and nothing
                                    // is added.
                                    if (CurrGridVD.ToString() == "0" && j > 0)
                                    {
                                        DataGridViewComboBoxCell cell1 =
                                            (DataGridViewComboBoxCell)dgvMain.Rows[j - 1].Cells[DGVCBC.Name];

                                        string[] datas = (string[])cell1.DataSource;
                                        if (datas != null && datas.Length > 1)
                                        {
                                            for (int k = 1; k < datas.Length; k++)
                                            {
                                                sSomeData += datas[k] + ",";
                                            }
                                        }
                                    }
                                    else if (CurrGridVD.ToString().IndexOf('~') != -1)
                                    {
                                        // A value containing '~' is expanded into items by
                                        // CurrTNInfo.getListItems, using the column name.
                                        sSomeData += CurrTNInfo.getListItems(colname, CurrGridVD.ToString());
                                    }
                                    else
                                    {
                                        sSomeData += CurrGridVD.ToString();
                                    }
                                }
                                if (sSomeData.Length > 0)
                                {
                                    // Both the ASCII comma and the full-width comma separate
                                    // items, and trailing separators are trimmed first, so "a,b，"
                                    // gives ["a","b"].
                                    string[] datas = sSomeData.TrimEnd(new char[] { ',', '，' }).Split(new char[] { ',', '，' });
             
                                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvMain.Rows[j].Cells[DGVCBC.Name];
                                    cell.DataSource = datas;
                                    cell.Value = datas[0];
                                }
                            }

                            if (BHasStyle)
                            {
                                String sSomeStyle = "";
                                if (dgvMain.Rows[j].Cells[column.Name].Value != null)
                                {
                                    sSomeStyle += dgvMain.Rows[j].Cells[column.Name].Value.ToString()+",";
                                }
                                object CurrGridVS = dgvMain.Rows[j].Cells[colname + "style"].Value;
                                if (CurrGridVS != null)
                                {
                                    // Same "0" rule as for the data column: a row after the first
                                    // copies items 1 and onward of the previous row's list.
                                    if (CurrGridVS.ToString() == "0" && j > 0)
                                    {
                                        DataGridViewComboBoxCell cell1 =
                                            (DataGridViewComboBoxCell)dgvMain.Rows[j - 1].Cells[DGVCBC.Name];

                                        string[] styles = (string[])cell1.DataSource;
                                        if (styles != null && styles.Length > 1)
                                        {
                                            for (int k = 1; k < styles.Length; k++)
                                            {
                                                sSomeStyle += styles[k] + ",";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sSomeStyle += CurrGridVS.ToString();
                                    }
                                }
                                if (sSomeStyle.Length > 0)
                                {
                                    string[] styles = sSomeStyle.TrimEnd(new char[] { ',', '，' }).Split(new char[] { ',', '，' });

                                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvMain.Rows[j].Cells[DGVCBC.Name];
                                    cell.DataSource = styles;
                                    cell.Value = styles[0];
                                }
                            }
                        }
                        // Once all rows have their lists, the hidden original column is removed,
                        // which moves the following columns back by one index.
                        dgvMain.Columns.Remove(column);
                    }
                }
                else
                {
                    dgvMain.Columns[i].Visible = true;
                }
            }

            LoadTreeCompanyPPT();
        }

        //表的列删除、改名或移动后重新绑定表格（Mono 的表格不随之更新）：数据表由 ShowDT 重新显示
        private void ReBindDGV(DataTable tb)
        {
            // The data source is cleared first so the grid drops all its old columns. When the
            // grid is not showing dt, tb is bound directly without the marker processing;
            // otherwise tb becomes dt and goes through ShowDT.
            dgvMain.DataSource = null;
            if (!bInDT1)
            {
                dgvMain.DataSource = tb;
                return;
            }
            dt = tb;
            ShowDT();
        }
        /// <summary>
        /// Shows the node's description page (strDescA) in webInfo. For a web library the local
        /// base path is swapped for the site folder. For a server library the page is downloaded,
        /// and then every relative image it references is downloaded too. If no local page exists,
        /// one is generated. Tag keeps the shown path for the refresh button.
        /// </summary>
        private void SetTechInfo()
        {
            if (CurrTNInfo == null) return;
            string fullPath = CurrTNInfo.strDescA;
            if (bLibIsWeb)
            {
                fullPath = "http://www.partsportal.example/MD/MD3DParts/" + CurrTNInfo.strDescA.Substring(TNInfoWeb.strBasePath.Length);
            }
            else
            {
                CheckAndDownFile(fullPath);
                if (bLibIsServer)
                {
                    string strHtml = "";

                    if (CheckAndDownFile_DownOK)
                    {
                        // The folder keeps its trailing backslash, so a relative src can be
                        // appended to it directly.
                        string folder = fullPath.Remove(fullPath.LastIndexOf('\\') + 1);
                        strHtml = bm.ReadTextFile(fullPath, Encoding.UTF8, false);
                        // Captures the quoted value of each img src attribute that follows a
                        // space. The lazy match stops at the first closing quote, so `<img id='a'
                        // src="img/p.jpg">` yields "img/p.jpg", which is then fetched as folder +
                        // "img\p.jpg".
                        Match mImage = Regex.Match(strHtml, "<img[^>]*? src=['\"]([\\W\\w]*?)['\"]", RegexOptions.IgnoreCase);

                        while (mImage.Success)
                        {
                            string strSrc = mImage.Groups[1].Value.Trim(new char[] { '\'', '"', ' ' });
                            if (strSrc.ToLower().StartsWith("http://") || strSrc.ToLower().StartsWith("www."))
                            {
                            }
                            else
                            {
                                CheckAndDownFile(folder + strSrc.Replace("/", "\\"));
                            }
                            mImage = mImage.NextMatch();
                        }

                    }
                }

                // This check applies to both the local and the server library; a missing page is
                // generated from the current tree node.
                if (!File.Exists(fullPath))
                {
                    CreateOneNodeHtm(CurrTN, false);
                }
            }
            webInfo.Navigate(fullPath);
            webInfo.Tag = fullPath;
        }
        /// <summary>
        /// Builds an HTML block for a node and puts it into the node's description file. A file
        /// node gets its picture, an optional png twin and the grid as a table. A folder node gets
        /// the company picture, the descA.txt text and child thumbnails. Both then get images and
        /// document links from the node's strIMGName subfolder. bDeleteOldBigImg forces existing
        /// child pictures to be rebuilt.
        /// </summary>
        private void CreateOneNodeHtm(TreeNode tn, bool bDeleteOldBigImg)
        {
            if (tn == null) return;
            TNInfoWeb Currtn = new TNInfoWeb(tn);
            // The folder branch and the tbdat check below read CurrTNInfo rather than Currtn.
            if (Currtn.arFiles == null) CurrTN = tn;
            string e = "";
            if (Currtn.bIsFile)
            {
                e += "<img id='img_Picture' src=\"" + Currtn.strPicName + "\" />" + Environment.NewLine;
                // A png twin is the picture name with ".jpg" replaced by ".png", for example
                // "picture.jpg" becomes "picture.png", and it is only added when that file exists
                // on disk.
                if (File.Exists(Currtn.strFullPath + Currtn.strPicName.Replace(".jpg", ".png")))
                {
                    e += "<img id='img_Picture2' src=\"" + Currtn.strPicName.Replace(".jpg", ".png") + "\" />" + Environment.NewLine;
                }
                string strTbdat = Currtn.strTbdat.Substring(Currtn.strTbdat.LastIndexOf('\\') + 1);
                // Only the tbdat file name after the last backslash is compared, lowercased,
                // against the node's file list.
                if (CurrTNInfo.arFiles.Contains(strTbdat.ToLower()))
                {
                    SetDataGridViews();
                    e += ChangeDGVToHTML(dgvMain);
                    ShowDT(); //导出时删去的隐藏列重新显示
                }
            }
            else
            {
                if (CurrTNInfo.bIsCompany)
                {
                    e += "<img src='" + CurrTNInfo.strPicName + "' /><br />" + Environment.NewLine;
                }
                if (CurrTNInfo.arFiles.Contains("desca.txt"))
                {
                    e += "<div style=\"line-height:180%;\" >";
                    // Line breaks in the text file become <br/> so the paragraph layout survives
                    // in HTML.
                    e += BackStringByFullPath(CurrTNInfo.strFullPath + "descA.txt", Encoding.Default).Replace(Environment.NewLine, "<br/>");
                    e += "</div>";
                }
                string f = "";

                foreach (TreeNode tn1 in tn.Nodes)
                {
                    TNInfoWeb Child = new TNInfoWeb(tn1);
                    string Child_Pic_FullPath = Child.strFullPath + Child.strPicName;
                    // Pictures for child folders that are not bIsDDD are created when missing, or
                    // rebuilt when bDeleteOldBigImg is set, before they are referenced below.
                    if (Child.bIsFolder && !Child.bIsDDD)
                    {
                        if (File.Exists(Child_Pic_FullPath))
                        {
                            if (bDeleteOldBigImg)
                            {
                                IMGop.CreateAAAPicture_jpg(Child.strFullPath, true);
                            }
                        }
                        else
                        {
                            IMGop.CreateAAAPicture_jpg(Child.strFullPath, true);
                        }
                    }
                    // The thumbnail path is made relative to the current node's folder so it
                    // resolves next to the description file. The md='suoluetu' attribute is what
                    // webInfo_DocumentCompleted looks for to attach the click handlers.
                    Child_Pic_FullPath = Child_Pic_FullPath.Substring(Currtn.strFullPath.Length);
                    f += "<img src='" + Child_Pic_FullPath + "' alt='" + tn1.Text + "' md='suoluetu' />" + Environment.NewLine;
                    // A DDD node shows only its first child's thumbnail.
                    if (Currtn.bIsDDD)
                    {
                        break;
                    }
                }
                if (f.Length > 0) e += "<div>" + f + "</div>";
            }
            string sPicAffix = Currtn.strIMGName;

            // iType 1 lists files only. Each file is downloaded before use. Images are appended,
            // but document links are put in front of the block, so several documents appear in
            // reverse listing order: a.pdf then b.doc shows b.doc on top.
            ArrayList arImgFiles = ReadFileAndFolderName(Currtn.strFullPath + sPicAffix, 1, false);
            foreach (object fileName in arImgFiles)
            {
                string a1 = fileName.ToString().ToLower();
                string a2 = Currtn.strFullPath + sPicAffix + "\\" + fileName.ToString();
                CheckAndDownFile(a2);
                if (a1.EndsWith(".jpg") || a1.EndsWith(".png") || a1.EndsWith(".jpeg"))
                {
                    e += "<img src=\"" + sPicAffix + "/" + fileName.ToString() + "\" />" + Environment.NewLine;
                }
                else if (a1.EndsWith(".pdf") || a1.EndsWith(".mht") || a1.EndsWith(".htm") || a1.EndsWith(".doc"))
                {
                    e = "<a style='line-height:35px;' href=\"" + sPicAffix + "/" + fileName.ToString() + "\" target='_blank'>" +
                        fileName.ToString() + "</a><br/>" + Environment.NewLine + e;
                }
            }
            // The empty check has to happen before the markers are added, because wrapping always
            // makes e non-empty.
            bool bIsCreate = e.Length > 0;
            bool bReLD = false;
            string strStart = "<!--startDivAutoCreate--><div id='divAutoCreate'>";
            string strEnd = "</div><!--endDivAutoCreate-->";

            e = strStart + Environment.NewLine + e + Environment.NewLine + strEnd;
            // Empty table cells get "-" so they keep their borders and height.
            e = e.Replace("<td></td>", "<td>-</td>");
            string fullDescPath = Currtn.strDescA;
            // Nothing is written when the description's folder does not exist.
            if (Directory.Exists(Path.GetDirectoryName(fullDescPath)))
            {
                if (File.Exists(fullDescPath))
                {
                    string s1 = bm.ReadTextFile(fullDescPath, Encoding.UTF8, false);
                    bReLD = s1.Length > 0;
                    // A page carrying this marker is never overwritten; the user is told and the
                    // method stops.
                    if (s1.IndexOf("<!--notMDAutoCreate-->") != -1)
                    {
                        StringOperate.Alert("此文件[" + fullDescPath + "]不允许刷新生成！");
                        return;
                    }

                    // Only the text between the markers is replaced: "head<start>old<end>tail"
                    // becomes "head" + new block + "tail". If either marker is missing, the whole
                    // file is replaced by the new block.
                    int indf1 = s1.IndexOf(strStart);
                    int indf2 = s1.IndexOf(strEnd);
                    if (indf1 != -1 && indf2 != -1)
                    {
                        e = s1.Remove(indf1) + e + s1.Substring(indf2 + strEnd.Length);
                    }
                }
                // The file is written when there is generated content or the old file was
                // non-empty, so an old block can still be cleared out.
                if (bIsCreate || bReLD)
                    bm.WriteTextFileCreate(fullDescPath, e, Encoding.UTF8);
            }
        }
        /// <summary>
        /// Converts the grid's first eight remaining columns and all its rows into an HTML table.
        /// The grid itself is changed: hidden columns and any column whose name contains "注册提示" are
        /// removed, so callers have to rebind afterwards. The loop runs backwards so that removing
        /// a column does not skip the next one.
        /// </summary>
        internal string ChangeDGVToHTML(DataGridView dgv)
        {
            bool bht = dgv.AllowUserToAddRows;
            // The new-row placeholder is switched off so it is not exported, and the original
            // setting is restored before returning.
            dgv.AllowUserToAddRows = false;
            for (int si = dgv.Columns.Count - 1; si >= 0; si--)
            {
                DataGridViewColumn column = dgv.Columns[si];
                if (!column.Visible || column.Name.IndexOf("注册提示") != -1)
                    dgv.Columns.Remove(column);
            }
            int iColCount = dgv.Columns.Count;
            if (iColCount > 8) iColCount = 8;
            string strHtml = "<table id=\"tbStyles\" ><tr>";
            for (int i = 0; i < iColCount; i++)
            {
                strHtml += "<td>" + dgv.Columns[i].HeaderText + "</td>";
            }
            strHtml += "</tr>";
            foreach (DataGridViewRow row in dgv.Rows)
            {
                strHtml += "<tr>";
                for (int j = 0; j < iColCount; j++)
                {
                    strHtml += "<td>" + (row.Cells[j].Value == null ? "" : row.Cells[j].Value.ToString()) + "</td>";
                }
                strHtml += "</tr>";
            }
            strHtml += "</table>";
            dgv.AllowUserToAddRows = bht;
            return strHtml;
        }
        private void linkWebPage_Click(object sender, EventArgs e)
        {
            // Builds a search URL from Dbtool2.strError and the node's type name.
            string url = "http://www.partsportal.example/search/search.aspx?a=" + Dbtool2.strError.ToString() + "&b=" + Dbtool2.strError.Text.ToString();
            if (CurrTNInfo != null)
            {
                if (CurrTNInfo.typeName.Length > 0)
                {
                    url += "&t=" + CurrTNInfo.typeName;
                    if (CurrTNInfo.compName.Length > 3)
                    {
                        // Characters from the fourth one onward of compName are sent as
                        // comma-separated character codes: "ABCde" becomes "100,101".
                        char[] zf = CurrTNInfo.compName.Substring(3).ToCharArray();
                        string zf1="";
                        foreach (char c in zf)
                        {
                            zf1 += ((int)c) + ",";
                        }
                        zf1 = zf1.TrimEnd(new char[] { ',' });
                        url += "&c3=" + zf1 + "&code=1234";
                    }
                }
            }
            StringOperate.OpenByShell(url);
        }
        private void linkJoinIn_Click(object sender, EventArgs e) { StringOperate.OpenByShell("http://www.partsportal.example/MD/MDV6_idx.aspx"); }
        /// <summary>
        /// Shows the online page in webOnline. The scripting object is attached once. A configured
        /// closeOnlineInfo URL is shown a single time and then marked "hasset" so later calls do
        /// nothing. Otherwise a page for the node path is loaded, unless it is already shown.
        /// webOnline.Tag must already hold a string before the first call, because it is read with
        /// ToString.
        /// </summary>
        internal void SetWebPage()
        {
            if (webOnline.ObjectForScripting == null)
            {
                webOnline.ObjectForScripting = new webPageInfo(this);
            }

            if (TransWeb.htWebCfg.ContainsKey("closeOnlineInfo"))
            {
                string sd = TransWeb.htWebCfg["closeOnlineInfo"].ToString();
                if (sd == "hasset") return;
                webOnline.Navigate(sd);
                TransWeb.htWebCfg["closeOnlineInfo"] = "hasset";
            }
            else
            {
                string fullPath = "http://www.partsportal.example/MD/MDV6.aspx";
                if (CurrTNInfo != null)
                {
                    // The node path is sent with forward slashes and no trailing slash, then
                    // URL-encoded: "a\b\" becomes "a/b", which is sent as "a%2fb".
                    string s1 = CurrTNInfo.strNodePath.Replace('\\','/').TrimEnd(new char[] { '/' });
                    s1 = HttpUtility.UrlEncode(s1);
                    fullPath += "?path=" + s1;
                }
                string sWTag = webOnline.Tag.ToString();
                if (sWTag == fullPath) return;


                if (webOnline.Document != null)
                {
                    // A loaded page with the element MdbNotRefreshInOneComp is kept when the shown
                    // URL already starts with the new URL's part before "md_b".
                    HtmlElement he = webOnline.Document.GetElementById("MdbNotRefreshInOneComp");
                    if (he != null && CurrTNInfo != null)
                    {
                        int k = fullPath.IndexOf("md_b");
                        if (k != -1)
                        {
                            if (sWTag.Length > 0 && sWTag.StartsWith(fullPath.Remove(k)))
                                return;
                        }
                    }
                }

                if (webOnline.ObjectForScripting == null)
                {
                    webOnline.ObjectForScripting = new webPageInfo(this);
                }
                string strHeaders = "";
                // Tag is set to the requested URL so the check above can skip repeat navigations.
                webOnline.Navigate(fullPath, "", null, strHeaders);
                webOnline.Tag = fullPath;
            }
        }

        /// <summary>
        /// The last write time of tvv6.mdzip, formatted once with the "f" pattern and cached in
        /// zzzstrtime. It is added to the stylesheet and script URLs so they are requested again
        /// only after that file changes.
        /// </summary>
        string strTime
        {
            get
            {
                if (zzzstrtime.Length == 0)
                {
                    string f2 = TNInfoWeb.strBasePath + "tvv6.mdzip";
                    DateTime dd = File.GetLastWriteTime(f2);
                    zzzstrtime = dd.ToString("f");
                }
                return zzzstrtime;
            }
        }
        /// <summary>
        /// Only pages whose URL contains "md3dparts" or "md_b" are decorated. A stylesheet and a
        /// script are appended to the body, taken from the site for http/www pages and from a local
        /// folder otherwise. Then the click and double-click handlers are attached to the thumbnail
        /// images.
        /// </summary>
        private void webInfo_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string fullPath = webInfo.Url.ToString().ToLower();
            if (fullPath.IndexOf("md3dparts") == -1 && fullPath.IndexOf("md_b") == -1) return;
            HtmlElement he = webInfo.Document.CreateElement("link");
            he.SetAttribute("rel", "stylesheet");
            he.SetAttribute("type", "text/css");
            HtmlElement he1 = webInfo.Document.CreateElement("script");
            he1.SetAttribute("type", "text/javascript");

            string surl = webInfo.Url.ToString().ToLower();
            if (surl.StartsWith("http:")||surl.StartsWith("www"))
            {
                he.SetAttribute("href", "http://www.partsportal.example/MD/MD3DParts/style.css?id=" + strTime);
                he1.SetAttribute("src", "http://www.partsportal.example/MD/MD3DParts/jquery2.js?id=2" + strTime);
            }
            else
            {
                string sLocalFolder = "";
                // The local folder is the part of the URL up to and including "md3dparts/", or the
                // library base path when that folder name is not found.
                int ckp = surl.ToLower().IndexOf("md3dparts/");
                if (ckp > 0)
                {
                    sLocalFolder = surl.Remove(ckp) + "md3dparts/";
                }
                else
                {
                    sLocalFolder = TNInfoWeb.strBasePath;
                }
                he.SetAttribute("href", sLocalFolder + "style.css");
                he1.SetAttribute("src", sLocalFolder + "jquery2.js");
                
            }
            webInfo.ScriptErrorsSuppressed = true;
            webInfo.Document.Body.AppendChild(he);
            webInfo.Document.Body.AppendChild(he1);
            HtmlElementCollection he2 = webInfo.Document.GetElementsByTagName("img");
            foreach (HtmlElement he3 in he2)
            {
                string t1=he3.GetAttribute("md");
                if (t1 == "suoluetu")
                {
                    he3.Click += new HtmlElementEventHandler(htmlE_Click);
                    he3.DoubleClick += new HtmlElementEventHandler(htmlE_DoubleClick);
                }
            }
        }

        /// <summary>
        /// Double-clicking a thumbnail selects the tree node that the previous single click
        /// highlighted.
        /// </summary>
        void htmlE_DoubleClick(object sender, HtmlElementEventArgs e)
        {
            if (lastColorNode != null)
            {
                lastColorNode.TreeView.SelectedNode = lastColorNode;
            }
        }
        /// <summary>
        /// Finds the child tree node that a clicked thumbnail stands for and highlights it, after
        /// clearing the previous highlight. Picture.jpg, picture.png, logo.jpg or a name starting
        /// with "~" stand for their folder, so the parent segment is used; other names lose their
        /// extension. For example, "pics/0012_bolt.jpg" gives s1 "0012_bolt" and s2 "bolt", and
        /// "Bolt/picture.jpg" gives "bolt".
        /// </summary>
        void htmlE_Click(object sender, HtmlElementEventArgs e)
        {
            if (lastColorNode != null)
            {
                lastColorNode.BackColor = tv1List.BackColor;
            }
            HtmlElement he = sender as HtmlElement;
            string s = he.GetAttribute("src");
            s = HttpUtility.UrlDecode(s);

            string[] ss = s.Split(new char[] { '/' });
            string s1 = ss[ss.Length - 1].ToLower(); ;
            if (s1 == "picture.jpg" || s1 == "picture.png" || s1 == "logo.jpg" || s1.StartsWith("~"))
            {
                s1 = ss[ss.Length - 2];
            }
            else
                if (s1.LastIndexOf('.') != -1)
                {
                    s1 = s1.Remove(s1.LastIndexOf('.'));
                }
            s1 = s1.ToLower();
            string s2 = s1;
            // A prefix of one to six characters before the first '_' is dropped for matching
            // against node text, while the full name is still matched against node names.
            int dd1 = s2.IndexOf('_');
            if (dd1 > 0 && dd1 < 7)
            {
                s2 = s2.Substring(dd1 + 1);
            }
           
            foreach (TreeNode tn1 in CurrTN.Nodes)
            {
                if (tn1.Text.ToLower().Equals(s2) || tn1.Name.ToLower().Equals(s1))
                {
                    CurrTN.Expand();
                    lastColorNode = tn1;
                    lastColorNode.BackColor = Color.FromArgb(222, 222, 222);
                    tn1.EnsureVisible();
                    break;
                }
            }
        }
        /// <summary>
        /// Asks the page script backSelHTM for the selected HTML and selects the first grid row
        /// whose column 0 matches the text between the first '&gt;' and the next '&lt;', trimmed
        /// and lowercased: "&lt;td&gt; M6 &lt;/td&gt;" matches "m6". The grid is loaded first if
        /// tab 0 has not loaded it yet. Returns false when the script gives nothing or no row
        /// matches.
        /// </summary>
        private bool AutoSelectStyle()
        {
            object o = webInfo.Document.InvokeScript("backSelHTM");
            if (o == null || o.ToString().Length == 0) return false;
            if (!bOk0) SetDataGridViews();

            string so = o.ToString();
            so = so.Substring(so.IndexOf('>') + 1);
            so = so.Remove(so.IndexOf('<'));
            so = so.Trim().ToLower();
            for (int i = 0; i < dgvMain.Rows.Count; i++)
            {
                object oChild = dgvMain.Rows[i].Cells[0].Value;
                if (oChild != null &&
                    oChild.ToString().Trim().ToLower() == so)
                {
                    dgvMain.ClearSelection();
                    dgvMain.Rows[i].Selected = true;
                    return true;
                }
            }
            return false;
        }
        private void btnRefreshWeb_Click(object sender, EventArgs e)
        {
            // On the description tab, a web library just reloads the stored URL. Otherwise the
            // root descA.htm is shown when no node is selected, or the node's page is regenerated
            // with its pictures rebuilt and then shown. The online tab reloads through SetWebPage.
            if (tabCtl.SelectedIndex == 1)
            {
                if (bLibIsWeb)
                {
                    if (webInfo.Tag != null)
                    {
                        webInfo.Navigate(webInfo.Tag.ToString());
                    }
                }
                else
                {
                    if (CurrTN == null)
                    {
                        webInfo.Navigate(TNInfoWeb.strBasePath + "descA.htm");
                    }
                    else
                    {
                        CreateOneNodeHtm(CurrTN, true);
                        SetTechInfo();
                    }
                }
            }
            else if (tabCtl.SelectedIndex == 2)
            {
                SetWebPage();
            }
        }

        /// <summary>
        /// Loads the selected tab's content the first time that tab is shown, and its flag then
        /// blocks repeat loads until it is cleared. The selection handler calls this too, with null
        /// arguments.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrTNInfo == null) return;
            switch (tabCtl.SelectedIndex)
            {
                case 0:
                    if (!bOk0)
                    {
                        SetDataGridViews();
                        bOk0 = true;
                    }
                    break;
                case 1:
                    if (!bOK1)
                    {
                        SetTechInfo();
                        bOK1 = true;
                    }
                    break;
                case 2:
                    if (!bOK2)
                    {
                        SetWebPage();
                        bOK2 = true;
                    }
                    break;
            }
        }
        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while ShowDT rebinds the grid and while the grid shows a table other than
            // dt.
            if (atLoadingTreeNode == false)
            {
                if (bInDT1 == true)
                {
                    if (dgvMain.SelectedCells.Count > 0)
                    {
                        // The row of the first selected cell becomes rowIndex, and then the
                        // current tab is loaded if it has not been yet.
                        rowIndex = dgvMain.SelectedCells[0].RowIndex;
                        tabControl1_SelectedIndexChanged(null, null);
                        UpdateDGVValues(null, "Style", false);
                    }
                }
            }
        }
        private void dataGridViewMain_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridViewColumn column = e.Column;
            // Every added column, including the combo columns inserted by ShowDT, is made not
            // sortable, so header clicks never reorder the rows.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Because this handler exists, the grid's default error dialog is not shown for cell data
        /// errors, such as a combo value that is not in its item list.
        /// </summary>
        private void dataGridViewMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        /// <summary>
        /// Returns a path that can be used for a model file. Encoded input (as aar.bHasEnced
        /// reports it) goes through DecOneFile into a new file in Temp\Printer when
        /// Dbtool2.hasclose() allows it; otherwise a message starting with "Alert:" is returned,
        /// which callers have to tell apart from a path. Other input is returned unchanged. The
        /// last input and output are cached, so the same input reuses the output while that file
        /// exists.
        /// </summary>
        private string AutoReduce(string fullPath, bool bDeleteTempFile)
        {
            if (fullPath == zzzAdLastInFullPath)
            {
                if (File.Exists(zzzAdLastOutFullPath))
                {
                    return zzzAdLastOutFullPath;
                }
            }
            string printerTemp = AllData.StartUpPath + "\\Temp\\Printer";
            if (!Directory.Exists(printerTemp)) Directory.CreateDirectory(printerTemp);
            if (bDeleteTempFile)
            {
                DirectoryInfo di = new DirectoryInfo(printerTemp);
                foreach (FileInfo fi1 in di.GetFiles())
                {
                    try
                    {
                        // A file that cannot be deleted, for example one still open, is skipped so
                        // the cleanup does not stop.
                        File.Delete(fi1.FullName);
                    }
                    catch { }
                }
            }
            AutoAddRef aar = new AutoAddRef(false, 10, mGetString_mStrs());
            if (aar.bHasEnced(fullPath))
            {
                if (Dbtool2.hasclose())
                {
                    // The output name is the current tick count plus the extension taken from the
                    // last '.', so "C:\x\a.sldprt" becomes "...\Temp\Printer\<ticks>.sldprt".
                    string outPath = printerTemp + "\\" + DateTime.Now.Ticks.ToString();
                    if (fullPath.IndexOf('.') != -1) outPath += fullPath.Substring(fullPath.LastIndexOf('.'));
                    aar.DecOneFile(fullPath, outPath, false);
                    zzzAdLastInFullPath = fullPath;
                    zzzAdLastOutFullPath = outPath;
                    return outPath;
                }
                else
                {
                    return "Alert:此零件只允许正版用户使用,您不是正版用户,无法生成模型! ";
                }
            }
            else
            {
                return fullPath;
            }
        }
        /// <summary>
        /// Makes sure a library file is present locally and returns "" on success or an error
        /// message. A local library never downloads. For a server library bNoDown ends up true when
        /// a download is needed. A non-empty local file written within the last day is kept. An
        /// older one is compared with the server's "time♂size" info and is downloaded only when the
        /// server time is newer. CheckAndDownFile_DownOK becomes true only after a successful
        /// download.
        /// </summary>
        internal string CheckAndDownFile(string ClientFullPath)
        {
            CheckAndDownFile_DownOK = false;
            if (!bLibIsServer)
                if (File.Exists(ClientFullPath))
                    return "";
                else
                    return "使用本机模型库时不能从服务器下载数据";

            string FullPath = BackServerPath(ClientFullPath);
            bool bNoDown = true;

            long lServerSize = 0;

            FileInfo fi = new FileInfo(ClientFullPath);
            if (fi.Exists && fi.Length > 0)
            {
                DateTime writeTime = File.GetLastWriteTime(ClientFullPath);
                TimeSpan ts1 = DateTime.Now - writeTime;

                if (ts1.Days == 0 && ts1.Hours < 24)
                {
                    bNoDown = false;
                }
                else
                {

                    // Server info that starts with "Error" means the server has nothing to
                    // compare, so the local copy is kept.
                    string sServerFI = "Error";
                    if (bLibIsWeb)
                    {
                        // In a web library, the file's info is read from the tv2File tree node
                        // text when that node exists, and is queried from the web only otherwise.
                        TreeNode tn = tvs.GetNodeByFullPath(FullPath, tv2File);

                        if (tn != null)
                        {
                            sServerFI = tn.Text;
                        }
                        else
                        {
                            sServerFI = tsweb.WebFileInfo(FullPath);
                        }
                    }
                    else
                    {
                        sServerFI = tsp.FileInfo(FullPath);
                    }
                    if (sServerFI.StartsWith("Error"))
                    {
                        bNoDown = false;
                    }
                    else
                    {
                        string[] strs = sServerFI.Split(new char[] { '♂' });
                        if (strs.Length > 0)
                        {
                            DateTime serverTime = Convert.ToDateTime(strs[0]);
                            lServerSize = Convert.ToInt64(strs[1]);

                            // Example: a local copy written 30 hours ago is re-downloaded only if
                            // the server reports a later time than that write time.
                            if (writeTime >= serverTime)
                            {
                                bNoDown = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // A missing file in a web library is not downloaded when the tv2File tree has no
                // node for it, except for tvv6.mdzip, which is always fetched.
                if (bLibIsWeb && FullPath.IndexOf("tvv6.mdzip") == -1)
                {
                    TreeNode tn = tvs.GetNodeByFullPath(FullPath, tv2File);
                    if (tn == null)
                    {
                        bNoDown = false;
                    }
                }
            }

            if (bNoDown)
            {
                if (bLibIsWeb)
                {
                    string webPath = "http://www.partsportal.example/MD/" + FullPath.Replace('\\', '/');
                    // Mouse capture on the tree is released before the blocking download.
                    tv1List.Capture = false;
                    string s1 = tsweb.WebDownFile(webPath, ClientFullPath, toolStripProgressBar1, lServerSize);
                    CheckAndDownFile_DownOK = (s1 == "");
                    return s1;
                }
                else
                {
                    string s2 = tsp.TCPDownFile(FullPath, ClientFullPath);
                    CheckAndDownFile_DownOK = (s2 == "");
                    return s2;
                }
            }
            else return "";
        }

        /// <summary>
        /// Lists the names in a library folder, sorted. iType 0 returns files and folders, with
        /// folders marked by a trailing ':'. iType 1 returns files only, and iType 2 returns
        /// folders only, without the ':'. Server listings come from the tv2File tree or the TCP
        /// server and are de-duplicated. Locally, a missing directory gives an empty list. For
        /// example, server names ["b.jpg","pics:","a.txt"] give ["pics"] for iType 2 and
        /// ["a.txt","b.jpg","pics:"] for iType 0.
        /// </summary>
        internal ArrayList ReadFileAndFolderName(string ClientFullPath, int iType, bool bToLower)
        {
            ArrayList al1 = new ArrayList();
            if (bLibIsServer)
            {

                string FullPath = BackServerPath(ClientFullPath);


                string[] strNames = null;
                if (bLibIsWeb)
                {
                    strNames = tvs.GetFileAndFolderNames(FullPath, tv2File);
                }
                else
                {
                    strNames = tsp.ReadFileAndFolderName(FullPath);
                }

                if (strNames != null && strNames.Length > 0)
                {
                    foreach (string s1 in strNames)
                    {
                        string s = s1;
                        if (bToLower) s = s.ToLower();
                        if (iType == 0)
                        {
                            if (!al1.Contains(s)) al1.Add(s);
                        }
                        else if (iType == 1)
                        {
                            // Server listings mark folders with a trailing ':', so that suffix is
                            // the only way files and folders are told apart here.
                            if (!s.EndsWith(":"))
                            {
                                if (!al1.Contains(s)) al1.Add(s);
                            }
                        }
                        else if (iType == 2)
                        {
                            if (s.EndsWith(":"))
                            {
                                string s2 = s.TrimEnd(new char[] { ':' });
                                if (!al1.Contains(s2)) al1.Add(s2);
                            }
                        }
                    }
                }
            }
            else
            {
                DirectoryInfo di = new DirectoryInfo(ClientFullPath);
                if (!di.Exists) return al1;

                if (iType == 0 || iType == 2)
                {
                    AutoAddRef aar = new AutoAddRef(false, 10, mGetString_mStrs());
                    // Before folders are listed, each local .mddat file in the directory is opened
                    // through aar.OpenOneMddatFile.
                    foreach (FileInfo fi1 in di.GetFiles())
                    {
                        if (fi1.Extension.ToLower() == ".mddat")
                        {
                            int ad1 = 0; int ad2 = 0;
                            aar.OpenOneMddatFile(fi1.FullName, true, ref ad1, ref ad2);
                        }
                    }
                    foreach (DirectoryInfo di1 in di.GetDirectories())
                    {
                        string s1 = di1.Name;
                        if (bToLower) s1 = s1.ToLower();
                        if (iType == 0)
                        {
                            al1.Add(s1 + ":");
                        }
                        else
                        {
                            al1.Add(s1);
                        }
                    }
                }
                if (iType == 0 || iType == 1)
                {
                    foreach (FileInfo fi1 in di.GetFiles())
                    {
                        // Names starting with "~$", which Office uses for its lock files, are left
                        // out.
                        if (fi1.Name.StartsWith("~$"))
                        {
                            continue;
                        }
                        if (bToLower)
                        {
                            al1.Add(fi1.Name.ToLower());
                        }
                        else
                        {
                            al1.Add(fi1.Name);
                        }
                    }
                }
            }
            al1.Sort();
            return al1;
        }

        /// <summary>
        /// 返回服务器路径,以备连接服务器
        /// </summary>
        /// <param name="ClientFullPath">本地客户端路径</param>
        /// <returns></returns>
        private string BackServerPath(string ClientFullPath)
        {
            ClientFullPath = ClientFullPath.Replace("\\\\", "\\");
            string s0 = TNInfoWeb.strBasePath.ToLower();
            string s1 = ClientFullPath.ToLower();
            if (s1.StartsWith(s0))
            {
                ClientFullPath = "MD3DParts\\" + s1.Substring(s0.Length);
            }
            return ClientFullPath;
        }

    }
}
