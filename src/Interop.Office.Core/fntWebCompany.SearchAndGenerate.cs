/*
 * Loads library data files (downloading them first when the library is on a server), handles
 * toolbar, splitter and search events, and generates a SolidWorks model from the selected row of
 * dgvMain. Generation starts in btnOK_MouseUp, which checks the selection and registration state
 * and sets SaveName through updatePartAndCfgName. It then calls one Create method chosen by the
 * current node's files, can insert the result into the active assembly, and records the generation
 * online or in a local cfg file. CreateFilePrtdot copies and opens the model, applies dimensions,
 * and calls AddProperty to write custom properties from dgvPPT. These methods share rowIndex,
 * strID, SaveName, CurrTNInfo and bLibIsServer, so the naming pass must run before a Create method
 * reads SaveName.
 */
using System;
using System.IO;

using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Web;
using Md.Plugin.Kernal;
using Md.Plugin.Manager;
using PipeFittings.Tools;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using System.Data;


namespace Interop.Office.Core
{
    internal partial class fntWebCompany : Form
    {
        /// <summary>
        /// Returns null for an empty path or when the file is still absent after the optional
        /// download; the by-ref flag from readDatFileToTB is discarded.
        /// </summary>
        private DataTable BackDTByFullPath(string fullPath)
        {
            if (fullPath.Length == 0) return null;
            // With a server library the file is fetched first, so the File.Exists check below sees
            // the local copy.
            if (bLibIsServer) CheckAndDownFile(fullPath);

            if (File.Exists(fullPath))
            {
                bool bj = false;
                return bm.readDatFileToTB(fullPath, ref bj);
            }
            else return null;
        }

        /// <summary>
        /// Text counterpart of BackDTByFullPath: it returns "" instead of null on failure, and a
        /// null encoding falls back to UTF-8.
        /// </summary>
        private string BackStringByFullPath(string fullPath, System.Text.Encoding converter)
        {
            if (fullPath.Length == 0) return "";
            if (bLibIsServer) CheckAndDownFile(fullPath);

            if (File.Exists(fullPath))
            {
                if (converter == null) converter = new System.Text.UTF8Encoding();
                return bm.ReadTextFile(fullPath, converter, true);
            }
            else return "";
        }


        void toolStripProgressBar1_Click(object sender, EventArgs e)
        {
            // Answering Yes sets the static TransWeb.bStopDown flag; nothing in this method clears
            // it again.
            if (StringOperate.Alert("是否停止下载？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Md.Plugin.Kernal.TransWeb.bStopDown = true;
            }
        }

        void linkSetting_Click(object sender, EventArgs e)
        {
            PSetUp ps = new PSetUp(2);
            ps.Show();
        }

        void splitPPt_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Button btnForward = btnHidden;
            Button btnBack = btnDisplay;
            // Both toggle buttons go to the same point, one pixel left of the splitter and at half
            // the container height, so whichever is in front sits on the splitter line.
            Point po = new Point(splitPPt.SplitterDistance - 1, Convert.ToInt16(splitPPt.Height / 2));
            btnBack.Location = po;
            btnForward.Location = po;
        }

        void btnHidden_Click(object sender, EventArgs e)
        {
            // Shrinks Panel2 to a 4-pixel strip and brings btnDisplay to the front, so it becomes
            // the visible toggle.
            splitPPt.SplitterDistance = splitPPt.Width - 4;
            btnDisplay.BringToFront();
        }

        void btnDisplay_Click(object sender, EventArgs e)
        {
            // Panel2 gets 235 px, or 254 px when the grid's client area is taller than the panel;
            // e.g. with a 1000 px wide split container the splitter lands at 765 or 746.
            int iWidth = 235;
            if (dgvPPT.ClientRectangle.Height > splitPPt.Panel2.ClientRectangle.Height)
                iWidth = 254;
            splitPPt.SplitterDistance = splitPPt.Width - iWidth;
            btnHidden.BringToFront();
        }

        private void toolStripTxtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same search as the menu item; the handler never reads its sender
                // or event arguments, so nulls are fine.
                toolStripMISearch_Click(null, null);
            }
        }

        private void toolStripMISearch_Click(object sender, EventArgs e)
        {
            // The key is trimmed and lowercased, then URL-encoded into the search page query.
            string key = txtSearch.Text.Trim().ToLower();
            string urlAdress = "http://www.parts-library.example/MD/MDBSearch.aspx?key=" + HttpUtility.UrlEncode(key);

            // The closeOnlineInfo entry in the shared web config is written only when the browser
            // is not already on this URL; SetWebPage runs and tab 2 is selected either way.
            if (this.webOnline.Url == null || this.webOnline.Url.ToString() != urlAdress)
            {
                if (TransWeb.htWebCfg.ContainsKey("closeOnlineInfo"))
                    TransWeb.htWebCfg["closeOnlineInfo"] = urlAdress;
                else
                    TransWeb.htWebCfg.Add("closeOnlineInfo", urlAdress);
            }

            SetWebPage();
            tabCtl.SelectedIndex = 2;
        }

        /// <summary>
        /// Depth-first recursion that visits children before testing the node itself, recoloring
        /// every node in the subtree.
        /// </summary>
        private void TraverseNodeSearchWeb(TreeNode tn, string searchTxt)
        {
            // A node with image index 7 and at most one child is expanded and collapsed before its
            // children are enumerated, so any children added during that expansion are included in
            // the loop below.
            if (tn.ImageIndex == 7 && tn.Nodes.Count <= 1)
            {
                tn.Expand();
                tn.Collapse();
            }

            foreach (TreeNode tn1 in tn.Nodes)
            {
                TraverseNodeSearchWeb(tn1, searchTxt);
            }

            // Only the node text is lowercased, so searchTxt must already be lowercase for the
            // match to be case-insensitive. Non-matches are reset to black, which clears
            // highlights from an earlier search.
            if (tn.Text.ToLower().IndexOf(searchTxt) == -1)
            {
                tn.ForeColor = Color.Black;
            }
            else
            {
                tn.ForeColor = Color.Red;
                tn.EnsureVisible();

                // Opens every ancestor of the match; reassigning the local tn is harmless because
                // the node is not used afterwards.
                while (tn.Parent != null)
                {
                    tn.Parent.Expand();
                    tn = tn.Parent;
                }
            }
        }

        /// <summary>
        /// Returns the number of matching nodes in the subtree, the node itself included. For a
        /// local library, a node with image index 7 is pruned using the file system: if no file or
        /// folder at any depth under compFullPath matches *searchTxt*, it returns 0 without
        /// expanding or recoloring.
        /// </summary>
        private int TraverseNodeSearch(TreeNode tn, string searchTxt)
        {
            if (tn.ImageIndex == 7 && !bLibIsServer)
            {
                TNInfoWeb ti = new TNInfoWeb(tn);
                DirectoryInfo folder = new DirectoryInfo(ti.compFullPath);
                FileInfo[] files = folder.GetFiles("*" + searchTxt + "*", SearchOption.AllDirectories);
                if (files.Length == 0 && folder.GetDirectories("*" + searchTxt + "*", SearchOption.AllDirectories).Length == 0)
                {
                    return 0;
                }
            }

            int rtn = 0;
            // The node is expanded so its children exist for the loop, then collapsed again when
            // no descendant matched. rtn is tested before the node's own match is added, so a node
            // that only matches itself ends up collapsed.
            tn.Expand();
            foreach (TreeNode tn1 in tn.Nodes)
            {
                rtn += TraverseNodeSearch(tn1, searchTxt);
            }
            if (rtn == 0) tn.Collapse();

            if (tn.Text.ToLower().IndexOf(searchTxt) >= 0)
            {
                tn.ForeColor = Color.Red;
                rtn += 1;
            }
            else
            {
                tn.ForeColor = Color.Black;
            }
            return rtn;
        }

        /// <summary>
        /// Builds strID and SaveName from the row at rowIndex, not from the selected cell; rowIndex
        /// is reset to 0 when it is -1 or past the end. At least one selected cell is required.
        /// </summary>
        private void updatePartAndCfgName(ModelDoc2 swPart)
        {
            if (dgvMain.SelectedCells.Count == 0) return;
            if (rowIndex == -1 || rowIndex >= dgvMain.Rows.Count)
                rowIndex = 0;

            DataGridViewRow dr = dgvMain.Rows[rowIndex];
            if (dr.Cells[0].Value == null) return;
            string strP = dr.Cells[0].Value.ToString();
            // Cuts from the last dot and then trims whitespace; e.g. " M10x20.sldprt" gives
            // "M10x20", and "a.b.c" gives "a.b".
            if (strP.IndexOf('.') != -1) strP = strP.Remove(strP.LastIndexOf("."));
            strP = strP.TrimStart(null).TrimEnd(null);
            strID = strP;

            string savenameField = "";
            // Any column whose name contains "savename" and has a non-empty value overrides the
            // naming template; when several such columns qualify, the last one wins.
            foreach (DataGridViewColumn dgvc in dgvMain.Columns)
            {
                if (dgvc.Name.IndexOf("savename") != -1 && dr.Cells[dgvc.Name].Value != null && dr.Cells[dgvc.Name].Value.ToString().Length > 0)
                {
                    if (dr.Cells[dgvc.Name].Value != null)
                    {
                        savenameField = dr.Cells[dgvc.Name].Value.ToString();
                    }
                }
            }

            if (savenameField.Length > 0)
            {
                SaveName = savenameField;
            }
            else
            {
                string strN = GetDGVValue("名称");
                string strS = GetDGVValue("规格");
                string strL = GetDGVValue("级别");
                string strD = GetDGVValue("代号");
                string strC = GetDGVValue("材料");
                // Each of the six field names in the template is wrapped in single quotes, so the
                // Split below isolates it as its own token. For example, 名称-规格 becomes '名称'-'规格',
                // which splits into 名称, - and 规格 and yields strN + "-" + strS.
                string attStyle = PSetUp.strNameStyleWeb;
                attStyle = attStyle.Replace("名称", "'名称'");
                attStyle = attStyle.Replace("标准", "'标准'");
                attStyle = attStyle.Replace("代号", "'代号'");
                attStyle = attStyle.Replace("规格", "'规格'");
                attStyle = attStyle.Replace("材料", "'材料'");
                attStyle = attStyle.Replace("级别", "'级别'");

                String ns = "";
                // Splitting on ASCII and full-width quotes leaves empty tokens between adjacent
                // quotes; these are skipped. Both 标准 and 代号 take the value of the 代号 column.
                String[] clPathSplit = attStyle.Split(new Char[] { '\'', '"','‘','“','”' });
                foreach (String clD in clPathSplit)
                {
                    if (clD.Length == 0)
                        continue;
                    else if (clD == "名称")
                        ns += strN;
                    else if (clD == "标准" || clD == "代号")
                        ns += strD;
                    else if (clD == "规格")
                        ns += strS;
                    else if (clD == "材料")
                        ns += strC;
                    else if (clD == "级别")
                        ns += strL;
                    else if (clD.Length > 1 && clD.IndexOf('[') == -1 && clD.IndexOf(']') == -1 && clD.IndexOf('<') == -1 && clD.IndexOf(" ") == -1)
                    {

                        if (swPart != null)
                        {
                            SolidWorksMethod swm = new SolidWorksMethod();
                            string strValues = swm.GetAttValueByName(clD, swPart);
                            if (strValues.Length > 0 && strValues != "<未定义>")
                            {
                                ns += strValues;
                            }
                        }
                    }
                    else ns += clD;
                }

                // The assembled name goes through getNameReplaceCode before it becomes SaveName.
                SaveName = PSetUp.getNameReplaceCode(ns);
            }
        }

        private void btnOKAsmbly_Click(object sender, EventArgs e)
        {
            // The null sender is what later tells btnOK_MouseUp to insert the new part into the
            // active assembly.
            btnOK_MouseUp(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        void btnOK_MouseUp(object sender, MouseEventArgs e)
        {
            // When tab 1 is showing, the code switches to tab 0 so AutoSelectStyle can pick a
            // matching row. On failure it shows a status message and stays on tab 0; on success it
            // returns to tab 1.
            if (tabCtl.SelectedIndex == 1)
            {
                tabCtl.SelectedIndex = 0;
                bool b1=AutoSelectStyle();
                if (!b1)
                {
                    toolStatuslbl.Text = "提示：请选择一个对应的规格！";
                    tabCtl.SelectedIndex = 0;return;
                }
                tabCtl.SelectedIndex = 1;
            }

            // There are two registration gates: a column named "注册提示:", or a single-cell grid
            // whose text contains "需要注册". Either one stops generation.
            if (dgvMain.Columns.Contains("注册提示:"))
            {
                StringOperate.Alert("此模型包只允许注册用户使用！");
                return;
            }

            if (dgvMain.Rows.Count == 1 && dgvMain.Columns.Count == 1 
                && dgvMain.Rows[0].Cells[0].Value!=null
                && dgvMain.Rows[0].Cells[0].Value.ToString().IndexOf("需要注册")!=-1)
            {
                StringOperate.Alert("提示：注册后才能生成模型！");
                return;
            }

            if (dgvMain.SelectedCells.Count == 0)
            {
                StringOperate.Alert("您还没有选择要生成的规格！");
                return;
            }
            // Rows painted gray, RGB(210,210,210), are ignored without any message.
            if (dgvMain.SelectedCells[0].Style.BackColor == Color.FromArgb(210, 210, 210)) return;

            if (!Dbtool2.hasconn(true, FindForm())) return;
            if (AllData.iSwApp == null) return;

            // First naming pass, made without a model, so only template fields and literal text
            // contribute; CreateFilePrtdot repeats the pass once the model is open.
            if (!bOk0) SetDataGridViews();

            updatePartAndCfgName(null);
            ModelDoc2 swPart = null;
            ModelDoc2 swAssem = null;
            // The active document is read before any model is created, so it refers to the
            // document that was active when the assembly button was pressed.
            if (sender == null)
            {
                swAssem = (ModelDoc2)AllData.iSwApp.ActiveDoc;
            }

            // Dispatch order is: assembly, part, a dot.prtdot template, an strID.end file (as-is
            // or lowercased), and finally X_B. Only the first three branches assign swPart, so the
            // other two never lead to assembly insertion.
            if (CurrTNInfo.bIsAsm)
                swPart = CreateFileAssembly();
            else if (CurrTNInfo.bIsPart)
                swPart = CreateFilePrtdot(false, "", true, "");
            else if (CurrTNInfo.arFiles.Contains("dot.prtdot"))
                swPart = CreateFilePrtdot(true, "", false, "");
            else if (CurrTNInfo.arFiles.Contains(strID + ".end") || CurrTNInfo.arFiles.Contains(strID.ToLower() + ".end"))
            {
                // title.txt is downloaded before CreateFileSwb runs.
                CheckAndDownFile(CurrTNInfo.compFullPath + "title.txt");
                CreateFileSwb();
            }
            else CreateFileX_B();


            if (sender == null && swPart != null)
            {
                AddPartToAssembly aa = new AddPartToAssembly();
                aa.AddPartToAssem(ref swAssem, ref swPart, btnOKAsmbly,null,null);
            }

            // A record is written only when getMXID returns a positive id; mxID2 is the first cell
            // of the row at rowIndex.
            int mxID = getMXID(CurrTN, "");
            if (mxID > 0)
            {
                try
                {
                    string mxID2 = dgvMain.Rows[rowIndex].Cells[0].Value.ToString();
                    // Online, the Mgr service's AddGeneratedRecord is called. A result of 0 or
                    // less shows a debug alert and falls back to the local GeneratedRecord.cfg,
                    // keyed by DateTime.Now.Ticks with the value "mxID,mxID2". Offline, the code
                    // writes to that file directly.
                    if (TransWeb.bOnline)
                    {
                        WebServiceRef wsrtempr = new WebServiceRef();

                        string err = Dbtool2.strError.ToString();
                        string mdt = TransWeb.htWebParams.ContainsKey("Mdt") ? TransWeb.htWebParams["Mdt"].ToString() : "";
                        int loginid = 0;
                        if (TransWeb.htWebParams.ContainsKey("LoginID"))
                        {
                            string logID = TransWeb.htWebParams["LoginID"].ToString();
                            // An empty LoginID leaves loginid at 0; a non-numeric one throws and
                            // ends up in the catch below.
                            if (logID.Length > 0) loginid = Convert.ToInt32(logID);
                        }

                        object retValue = wsrtempr.InvokeWebService(
                             WebServiceRef.url_Mgr, "Mgr", "AddGeneratedRecord"
                             , new object[]{mxID,mdt,loginid,err,mxID2,strWebServicePwd}
                             );
                        int ret = Convert.ToInt32(retValue);
                        if (ret <= 0)
                        {
                            StringOperate.AlertDebug("在线保存记录到服务器失败，请检查原因！");
                            cfgInfo cfgR2 = new cfgInfo();
                            cfgR2.setValue(DateTime.Now.Ticks.ToString(), mxID + "," + mxID2, AllData.StartUpPath + "\\GeneratedRecord.cfg");
                        }
                    }
                    else
                    {
                        cfgInfo cfgR = new cfgInfo();
                        cfgR.setValue(DateTime.Now.Ticks.ToString(), mxID + "," + mxID2, AllData.StartUpPath + "\\GeneratedRecord.cfg");
                    }
                }
                catch (Exception ex) 
                {
                    StringOperate.AlertDebug("保存记录到服务器出错：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes each dgvPPT row flagged InPPt as a text custom property, either to the active
        /// configuration or, for InPPtGeneral rows, at file level (empty configuration name). The
        /// weight and material rows get special values only when the document is a part.
        /// </summary>
        private void AddProperty(ModelDoc2 Part)
        {
            string strCfgO = "";
            Configuration swConf = (Part.ConfigurationManager).ActiveConfiguration;
            if (swConf != null) strCfgO = swConf.Name;

            ArrayList clistCfg = new ArrayList();
            ArrayList clistPrtGeneral = new ArrayList();
            // Existing property names are collected only when ReWriteAttType is 2 or more, because
            // only the skip rules for types 2 to 4 consult them.
            if (PSetUp.ReWriteAttType >= 2)
            {
                CustomPropertyManager cpmCfg = Part.Extension.get_CustomPropertyManager(strCfgO);
                CustomPropertyManager cpmPrt = Part.Extension.get_CustomPropertyManager(string.Empty);

                string[] aOut = (string[])cpmCfg.GetNames();
                string[] aPrtGeneral = (string[])(cpmPrt.GetNames());

                if (aOut != null && aOut.Length > 0) clistCfg.AddRange(aOut);
                if (aPrtGeneral != null && aPrtGeneral.Length > 0) clistPrtGeneral.AddRange(aPrtGeneral);
            }

            foreach (DataGridViewRow dr in dgvPPT.Rows)
            {
                if (dr == null || dr.Tag == null)
                    continue;
                DGVRowInfo ri = (DGVRowInfo)dr.Tag;
                if (!ri.InPPt) continue;
                string attConfigName = strCfgO;
                if (ri.InPPtGeneral) attConfigName = string.Empty;

                string attValue = GetDGVValue(ri.AttUserName);
                if (Part.GetType() == (int)swDocumentTypes_e.swDocPART)
                {
                    // If the part already has a material in that configuration, the row is skipped
                    // and no property is written. Otherwise the material is set from the 材料 value
                    // and read back; attValue keeps the row's own value when a material is now set
                    // or the row has SWAtt, and becomes the 材料 value otherwise.
                    if (ri.AttName == "材料" )
                    {
                        string strTempExtractValue = GetDGVValue(ri.AttName);
                        if (strTempExtractValue.Length > 0)
                        {
                            PartDoc pd = (PartDoc)Part;
                            string strTemppt = "";
                            string strOutMaterialProperty = pd.GetMaterialPropertyName2(attConfigName, out strTemppt);
                            if (strOutMaterialProperty.Length > 0)
                            {
                                continue;
                            }

                            AllData.setPartMaterial(null, pd, "", attConfigName, strTempExtractValue);
                            strOutMaterialProperty = pd.GetMaterialPropertyName2(attConfigName, out strTemppt);

                            if (strOutMaterialProperty.Length > 0 || ri.SWAtt.Length > 0)
                            {
                                string fName = Part.GetTitle();
                                if (!fName.ToLower().EndsWith(".sldprt")) fName += ".SLDPRT";
                            }
                            else
                            {
                                attValue = strTempExtractValue;
                            }
                        }
                    }
                    else if (ri.AttName == "单重")
                    {
                        // An empty value or "0", "0.0" or "0.00" triggers computation. With no
                        // material and no SWAtt, the density comes from PMaterial, matched by name
                        // or spec, with single quotes doubled for the SQL literal.
                        if (attValue == "0" || attValue == "0.0" || attValue == "0.00" || attValue.Length == 0)
                        {
                            PartDoc pd = (PartDoc)Part;
                            string strTemppt = "";
                            string strOutMaterialProperty = pd.GetMaterialPropertyName2(attConfigName, out strTemppt);
                            if (strOutMaterialProperty.Length > 0 || ri.SWAtt.Length > 0)
                            {
                                string fName = Part.GetTitle();
                                if (!fName.ToLower().EndsWith(".sldprt")) fName += ".SLDPRT";
                            }
                            else
                            {
                                string cDis = GetDGVValue("材料").Replace("'", "''");
                                DataTable dt2 = db2.DBTable("select 密度 from [PMaterial] where 名称='" + cDis + "' or 规格='" + cDis + "'");
                                if (dt2 != null && dt2.Rows.Count > 0 && dt2.Rows[0][0].ToString().Length > 0)
                                {
                                    double dd = Convert.ToDouble(dt2.Rows[0][0]);
                                    SolidWorksMethod swm4 = new SolidWorksMethod();
                                    double dVolumn = swm4.GetPartVolumn(Part, 5);
                                    // The weight is density times volume, divided by 1000, and by
                                    // 1000 again when bIsKg is set. For example, density 7.85 and
                                    // volume 2000 give 15.7, or 0.0157 in kg, which is then
                                    // rounded to iDecimals places.
                                    double dWeight = dd * dVolumn;
                                    dWeight /= (1000);
                                    if (PSetUp.bIsKg)
                                    {
                                        dWeight /= (1000);
                                    }
                                    dWeight = Math.Round(dWeight, PSetUp.iDecimals);
                                    attValue = dWeight.ToString();
                                }
                            }
                        }

                        // If the value is still empty or zero, the part's own computed weight is
                        // used, with the same kg division and rounding. A value such as "0.000"
                        // does not count as zero here.
                        if (attValue == "0" || attValue == "0.0" || attValue == "0.00" || attValue.Length == 0)
                        {
                            SolidWorksMethod swm3 = new SolidWorksMethod();
                            double dWeight = swm3.GetPartWeight(Part, 5);
                            if (PSetUp.bIsKg)
                            {
                                dWeight /= (1000);
                            }
                            dWeight = Math.Round(dWeight, PSetUp.iDecimals);
                            attValue = dWeight.ToString();
                        }
                    }

                }

                // Skip rules for rows without ReWriteAtt, applied when the property already
                // exists. Type 2 skips only when the new value is empty, type 3 also skips when it
                // equals the row's AttValue, and type 4 always skips. For example, under type 3 an
                // existing property with new value "Q235" and AttValue "Q235" stays untouched.
                if (!ri.ReWriteAtt)
                {
                    if (ri.InPPtGeneral)
                    {
                        if (PSetUp.ReWriteAttType == 2 && clistPrtGeneral.Contains(ri.AttUserName) && attValue.Length == 0)
                        {
                            continue;
                        }
                        else if (PSetUp.ReWriteAttType == 3 && clistPrtGeneral.Contains(ri.AttUserName) && (attValue.Length == 0 || attValue == ri.AttValue))
                        {
                            continue;
                        }
                        else if (PSetUp.ReWriteAttType == 4 && clistPrtGeneral.Contains(ri.AttUserName))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (PSetUp.ReWriteAttType == 2 && clistCfg.Contains(ri.AttUserName) && attValue.Length == 0)
                        {
                            continue;
                        }
                        else if (PSetUp.ReWriteAttType == 3 && clistCfg.Contains(ri.AttUserName) && (attValue.Length == 0 || attValue == ri.AttValue))
                        {
                            continue;
                        }
                        else if (PSetUp.ReWriteAttType == 4 && clistCfg.Contains(ri.AttUserName))
                        {
                            continue;
                        }
                    }
                }

                // Deleting first means the add always creates the property fresh as text with the
                // new value.
                Part.DeleteCustomInfo2(attConfigName, ri.AttUserName);
                Part.AddCustomInfo3(attConfigName, ri.AttUserName, (int)swCustomInfoType_e.swCustomInfoText, attValue);
            }

            if (Part.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                // For parts with bSetUniteIsKG set, switches to a custom unit system with kilogram
                // mass and iDecimals decimal places.
                if (PSetUp.bSetUniteIsKG)
                {
                    Part.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitSystem, (int)swUnitSystem_e.swUnitSystem_Custom);
                    Part.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsMassPropMass, (int)swUnitsMassPropMass_e.swUnitsMassPropMass_Kilograms);
                    Part.SetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsMassPropDecimalPlaces, PSetUp.iDecimals);
                }
            }
        }

        /// <summary>
        /// Resolves the model file, copies it to its destination, opens it, names it, applies
        /// dimensions and properties, and returns the document. It returns null on a reduce alert,
        /// a cancelled dialog, a missing file or a failed open.
        /// </summary>
        private ModelDoc2 CreateFilePrtdot(bool bPrtdot, string saveFullName, bool bAlertSaveBox, string cfgName)
        {

            DataGridViewRow dr = dgvMain.Rows[rowIndex];
            string modelPath = CurrTNInfo.strSldFullName;
            CheckAndDownFile(modelPath);


            // AutoReduce returns a usable path, a message prefixed with "Alert:", or an empty
            // string. When it returns the input path unchanged, the base file must be kept, so it
            // is copied below; any other returned file is moved.
            string autoReduceDir = AutoReduce(modelPath, true);
            bool bReduceHadByBase = autoReduceDir == modelPath;

            if (autoReduceDir.StartsWith("Alert:") || autoReduceDir.Length == 0)
            {
                // Shows the text after the six-character "Alert:" prefix, or the model path when
                // the result was empty.
                StringOperate.Alert(autoReduceDir.StartsWith("Alert:") ? autoReduceDir.Substring(6) : modelPath);
                return null;
            }
            else
            {
                modelPath = autoReduceDir;
            }

            if (saveFullName.Length > 0)
            {
                // An existing file at saveFullName is not overwritten, but it is still used as the
                // model path.
                if (!File.Exists(saveFullName))
                {
                    if (bReduceHadByBase)
                        File.Copy(modelPath, saveFullName);
                    else
                        File.Move(modelPath, saveFullName);
                }
                modelPath = saveFullName;
            }

            if (bAlertSaveBox)
            {
                string fSavePath = "";
                // When strASMTempPath is set, the part is saved silently to that path plus the
                // node name and SaveName. Otherwise a dialog opens in the last used folder, and
                // cancelling returns null.
                if (strASMTempPath.Length > 0)
                {
                    fSavePath = strASMTempPath + CurrTN.Name + "\\" + SaveName + ".sldprt";
                }
                else
                {
                    SaveFileDialog opf = new SaveFileDialog();
                    opf.Title = "选择文件保存目录";
                    opf.FileName = SaveName;
                    opf.Filter = "SLDPRT Files (*.SLDPRT)|*.SLDPRT|All files (*.*)|*.*";
                    opf.DefaultExt = ".sldprt";
                    opf.AddExtension = true;
                    if (Directory.Exists(Properties.Settings.Default.fntWeb_SavePath))
                    {
                        opf.InitialDirectory = Properties.Settings.Default.fntWeb_SavePath;
                    }

                    if (opf.ShowDialog() == DialogResult.OK)
                    {
                        fSavePath = opf.FileName;
                    }
                    else
                    {
                        opf.Dispose();
                        return null;
                    }
                    opf.Dispose();
                }

                if (!Directory.Exists(Path.GetDirectoryName(fSavePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(fSavePath));
                // The existing target is deleted first, because File.Copy without overwrite throws
                // when the destination exists.
                if (File.Exists(fSavePath))
                    File.Delete(fSavePath);

                File.Copy(modelPath, fSavePath);
                modelPath = fSavePath;

                // Remembers the chosen folder for the next save dialog.
                Properties.Settings.Default.fntWeb_SavePath = Path.GetDirectoryName(modelPath);
                Properties.Settings.Default.Save();
            }


            if (!File.Exists(modelPath))
            {
                return null;
            }


            ModelDoc2 swPart = null;
            // A .prtdot file is opened as a new document from the template; other files go through
            // OpenDoc, as an assembly for .sldasm and as a part otherwise.
            if (modelPath.ToLower().EndsWith(".prtdot"))
            {
                swPart = (ModelDoc2)AllData.NewDoc(false, false, modelPath);
            }
            else
            {
                int ablType=modelPath.ToLower().EndsWith(".sldasm")?(int)swDocumentTypes_e.swDocASSEMBLY:(int)swDocumentTypes_e.swDocPART;
                swPart = (ModelDoc2)AllData.iSwApp.OpenDoc(modelPath, ablType);
            }

            if (swPart == null)
            {
                StringOperate.Alert("生成零件失败!模板不匹配");
                return null;
            }

            // Second naming pass, now with the model open, so property-name tokens in the template
            // resolve; the title is set before SetDimension runs.
            updatePartAndCfgName(swPart);
            swPart.SetTitle2(SaveName + ".SLDPRT");

            // SetDimension's return value replaces swPart, so the later steps work on the document
            // it returns.
            swPart = SetDimension(swPart, CurrTNInfo.strDotdat, cfgName);

            checkIsGear(swPart);
            AddProperty(swPart);

            swPart.ShowNamedView2("*等轴测", 7);
            swPart.ViewZoomtofit2();

            if (PSetUp.bHiddenDims) swPart.SetUserPreferenceToggle(198, true);
            // When the frmAll_bDelFormula setting is on, all relations are removed from the
            // generated model before it is returned.
            if (Properties.Settings.Default.frmAll_bDelFormula)
            {
                swPart.DeleteAllRelations();
            }
            return swPart;
        }
    }
}
