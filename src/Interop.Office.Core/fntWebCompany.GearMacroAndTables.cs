/*
 * Builds gear teeth in an open SolidWorks part, generates parts from library files, and edits the
 * two tables shown in the form's grid. JKX draws one tooth profile from computed points. It either
 * cuts or extrudes that profile straight, or sweeps it along a helix, then patterns it around the
 * axis. CreateFileX_B imports an x_b or all file and saves it as an assembly, while CreateFileSwb
 * patches a macro's text and runs it. The menu handlers edit the DataTable bound to dgvMain. They
 * share bInDT1, dt and dtDim, so edits to data-table columns are carried over to the matching rows
 * of the dimension table.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal partial class fntWebCompany : Form
    {
        /// <summary>
        /// Models gear G's teeth in swPart. For an inner gear it first cuts the bore and opens a
        /// sketch on face PlaneGearIn. It then sketches one closed tooth: a spline through the
        /// points, a root arc, a mirror about a construction line, and a tip arc. When beta is 0 it
        /// cuts or extrudes that tooth straight; otherwise it sweeps it along a helix. Finally it
        /// patterns the tooth z times about 基准轴1. Selections are by feature and sketch names, so
        /// those names must exist in the part.
        /// </summary>
        internal void JKX(gear G, ModelDoc2 swPart, SolidWorks.Interop.sldworks.Entity objFace1, SolidWorks.Interop.sldworks.Entity objFace2)
        {
            aDeFine ad = new aDeFine();
            // Rows 0 to PointNum hold x,y profile points, and row 100 carries metadata rather than
            // a point, so the array must have at least 101 rows.
            double[,] Points = ad.GetPoints(G);
            // Column 0 of row 100 is the index of the last profile point, so the spline below uses
            // PointNum + 1 points.
            short PointNum = Convert.ToInt16(Points[100, 0]);
            double lead = Points[100, 1];

            PartDoc part = (SolidWorks.Interop.sldworks.PartDoc)swPart;
            SolidWorks.Interop.sldworks.Feature boss;
            if (!G.bOutGear)
            {
                // Inner gear: a circle of diameter Df is cut through the full width to make the
                // bore before the teeth are added back.
                swPart.CreateCircle2(0, 0, 0, 0, G.Df / 2, 0);
                boss = swPart.FeatureManager.FeatureCut(true, false, false, 1, 0,
                    G.Width, G.Width, false, false, false, false, 0, 0, false, false, false, false, false, true, true);
                // When the cut returns null, the sketch is still open, and toggling InsertSketch2
                // closes it so the following face selection starts outside a sketch.
                if (boss == null)
                {
                    //拉伸不成功
                    swPart.InsertSketch2(true);
                }

                swPart.ClearSelection2(true);
                // The caller's objFace1 is replaced here, only for inner gears; outer gears keep
                // the passed face, which the helical branch selects again.
                objFace1 = (SolidWorks.Interop.sldworks.Entity)part.GetEntityByName("PlaneGearIn", (int)swSelectType_e.swSelFACES);
                objFace1.Select4(false, null);
                swPart.InsertSketch2(true);
                swPart.ShowNamedView2("*正视于", 0);
            }

            swPart.ViewZoomTo2(-G.Da / 2, -G.Da / 2, 0, G.Da / 2, G.Da / 2, 0);
            SolidWorks.Interop.sldworks.SketchSegment nolEDGE1;
            // Vertical construction line from the origin to the tip radius Da/2; it is the mirror
            // axis selected below as Line1.
            nolEDGE1 = (SolidWorks.Interop.sldworks.SketchSegment)swPart.CreateLine2(0, 0, 0, 0, G.Da / 2, 0);
            nolEDGE1.ConstructionGeometry = true;

            //绘制齿形

            swPart.ClearSelection();
            swPart.ViewZoomTo2(Points[1, 0], Points[1, 1], 0, Points[PointNum, 0], Points[PointNum, 1], 0);
            // The first SketchSpline argument counts down to 0 on the last point, which ends the
            // spline; with PointNum = 3 the calls pass 3, 2, 1, 0 for points 0 to 3.
            for (int i = 0; i <= PointNum; i++)
            {
                swPart.SketchSpline(PointNum - i, Points[i, 0], Points[i, 1], 0);
            }
            // Arc centred on the origin from point 0 to its reflection (-x, y), closing the tooth
            // at the first point's side.
            swPart.CreateArcVB(0, 0, 0, Points[0, 0], Points[0, 1], 0, -Points[0, 0], Points[0, 1], 0, 1);

            // All three selections append (true), so the arc, spline and axis line are selected
            // together for the mirror.
            swPart.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
            swPart.Extension.SelectByID2("Spline1", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
            swPart.Extension.SelectByID2("Line1", "SKETCHSEGMENT", 0, 0.1380129818282, 0, true, 0, null, 0);

            // Mirrors the selected segments about the construction line, producing the opposite
            // flank.
            swPart.SketchMirror();
            swPart.ClearSelection();
            // A second arc through the last point and its reflection closes the profile on the
            // other end.
            swPart.CreateArcVB(0, 0, 0, Points[PointNum, 0], Points[PointNum, 1], 0, -Points[PointNum, 0], Points[PointNum, 1], 0, 1);

            if (G.beta == 0)
            {//直齿

                if (G.bOutGear)
                {//外齿
                    // Outer straight gear: the tooth profile sketch is closed, renamed 齿形草图, and
                    // cut through width G.Width.
                    swPart.SketchManager.InsertSketch(true);
                    swPart.SelectedFeatureProperties(0, 0, 0, 0, 0, 0, 0, true, false, "齿形草图");
                    swPart.FeatureManager.FeatureCut(true, false, false, 1, 0,
                        G.Width, G.Width, false, false, false, false, 0, 0, false, false, false, false, false, true, true);
                        
                }
                else
                {//内齿
                    // Inner straight gear: face PlaneGearIn2 is added to the selection, and the
                    // tooth is extruded up to that surface.
                    objFace2 = (SolidWorks.Interop.sldworks.Entity)part.GetEntityByName("PlaneGearIn2", (int)swSelectType_e.swSelFACES);
                    objFace2.Select4(true, null);
                    swPart.FeatureManager.FeatureExtrusion(true, false, true, (int)swEndConditions_e.swEndCondUpToSurface, 0,
                        0.01, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false,
                        true, true, true);
                }

                // The new tooth feature is selected, then the axis is added with mark 1 so the
                // circular pattern uses it as its centre.
                swPart.ActivateSelectedFeature();
                swPart.Extension.SelectByID2("基准轴1", "AXIS", 0, 0, 0,
                    true, 1, null, 0);
                // Count z at 2π/z spacing; for z = 20 each copy is 0.314 rad apart, filling the
                // full circle.
                swPart.FeatureManager.FeatureCircularPattern2((int)G.z, 2 * Math.PI / G.z,
                    false, "NULL", false);
            }
            else
            {//斜齿轮
                //引导线

                swPart.ClearSelection2(true);
                // Helical gear: a guide circle of diameter Dn is sketched on objFace1 and renamed
                // 斜齿引导线; the helix is then built on it.
                objFace1.Select4(false, null);

                swPart.SketchManager.InsertSketch(true);
                swPart.ShowNamedView2("*正视于", 0);
                swPart.CreateCircle(0, 0, 0, G.Dn / 2, 0, 0);
                swPart.ClearSelection();

                swPart.SelectedFeatureProperties(0, 0, 0, 0, 0, 0, 0, true, false, "斜齿引导线");
                swPart.InsertSketch2(true);

                if (G.bOutGear)
                {
                    // When the application revision string starts with 17, outer gears pass false
                    // for the direction flag instead of G.bDirRight.
                    if (AllData.iSwApp.RevisionNumber().StartsWith("17"))
                    {
                        // Pitch is lead, and revolutions are Width / lead; for Width 20 and lead
                        // 200 the helix makes 0.1 turn.
                        swPart.InsertHelix(true,false, false, true, 0, 0, lead, 1 * G.Width / lead, 0, Math.PI / 2);
                    }
                    else
                    {
                        swPart.InsertHelix(true,G.bDirRight, false, true, 0, 0, lead, 1 * G.Width / lead, 0, Math.PI / 2);
                    }
                }
                else
                {
                    swPart.InsertHelix(false,G.bDirRight, false, true, 0, 0, lead, 1 * G.Width / lead, 0, Math.PI / 2);
                }

                swPart.ClearSelection();
                swPart.SetUserPreferenceToggle(7, true);
                swPart.ShowNamedView2("*等轴测",7);

                // The profile sketch is selected with mark 1, and the helix curve is appended with
                // mark 4; the marks tell the sweep which entity is profile and which is path.
                swPart.Extension.SelectByID2("齿形草图", "SKETCH", 0, 0, 0, false,1, null, 0);
                swPart.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0,
                    true, 4, null, 0);
                if (G.bOutGear)
                {

                    // Outer gears remove material with a cut sweep; inner gears add material with
                    // a boss sweep.
                    swPart.FeatureManager.InsertCutSwept(false, true, 0, false, false, 0, 0, false, 0, 0, 0, true, true);

                    // The renamed feature 扫描1 is what the pattern selection below looks up.
                    swPart.SelectedFeatureProperties(0, 0, 0, 0, 0, 0, 0, true, false, "扫描1");
                }
                else
                {
                    swPart.FeatureManager.InsertProtrusionSwept(false, false, 0, false, false, 0,
                        0, false, 0, 0, 0, true, true, true);
                }
                swPart.ClearSelection();
                swPart.Extension.SelectByID2("基准轴1", "AXIS", 0, 0, 0,
                    true, 0, null, 0);
                // The sweep feature 扫描1 is selected and activated, then the axis is reselected
                // alone with mark 1 before the pattern is created.
                swPart.Extension.SelectByID2("扫描1", "BODYFEATURE", 0, 0, 0,
                    true, 0, null, 0);
                swPart.ActivateSelectedFeature();
                swPart.Extension.SelectByID2("基准轴1", "AXIS", 0, 0, 0,
                    false, 1, null, 0);
                swPart.FeatureManager.FeatureCircularPattern2((int)G.z, 2 * Math.PI / G.z,
                    false, "NULL", true);

            }
        }

        /// <summary>
        /// Creates an assembly from the library file for strID. It prefers an .all file over .x_b,
        /// places the result under a folder named after the assembly, and ends with the active
        /// document saved and given its properties.
        /// </summary>
        private void CreateFileX_B()
        {//生成x_b格式的零件
            string fileName = this.strID;
            string str1 = "";
            // arFiles holds lower-case names, so the lookup lower-cases strID; the path itself
            // keeps the original case.
            if (CurrTNInfo.arFiles.Contains(fileName.ToLower() + ".all")) str1 = CurrTNInfo.strFullPath + fileName + ".all";
            else if (CurrTNInfo.arFiles.Contains(fileName.ToLower() + ".x_b")) str1 = CurrTNInfo.strFullPath + fileName + ".x_b";
            else
            {
                StringOperate.Alert("操作失败!文件丢失!");
                return;
            }
            string str2 = "";
            if (this.strASMTempPath.Length > 0)
            {
                // With a configured temp path, a folder named after the current tick count makes
                // each run's location distinct, and no dialog is shown.
                str2 = this.strASMTempPath + DateTime.Now.Ticks.ToString() + "\\";
                if (!Directory.Exists(str2)) Directory.CreateDirectory(str2);
                str2 = str2 + this.CurrTN.Text + "-" + fileName + ".sldasm";
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "请选择您当前的工作路径!生成的零件将保存在【外购件】文件夹下!";
                sfd.FileName = this.CurrTN.Text + "-" + fileName + ".sldasm";
                // Cancelling the dialog leaves without any file work.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    str2 = sfd.FileName;
                }
                else return;
            }
            CheckAndDownFile(str1);
            // AutoReduce reports failure through a returned string prefixed "Alert:" instead of a
            // path, so that prefix must be checked before the value is used as a file name.
            str1 = AutoReduce(str1, true);
            if (str1.StartsWith("Alert:"))
            {
                StringOperate.Alert(str1);
                return;
            }
            // For str2 = C:\w\T-A1.sldasm this gives path C:\w\, asmname T-A1.sldasm and dirname
            // T-A1; dirname stops at the first dot of the name.
            string path = str2.Remove(str2.LastIndexOf('\\') + 1);
            string asmname = str2.Substring(str2.LastIndexOf('\\') + 1);
            string dirname = asmname.Remove(asmname.IndexOf('.'));
            if (!Directory.Exists(path + dirname)) Directory.CreateDirectory(path + dirname);
            string savePath = path + dirname + "\\" + this.CurrTN.Text + ".x_b";
            // File.Copy without overwrite throws if savePath already exists, for example when the
            // same part is generated twice into the same folder.
            File.Copy(str1, savePath);
            AllData.iSwApp.LoadFile2(savePath, "");
            // LoadFile2 makes the imported model the active document, which is what the cast here
            // relies on.
            ModelDoc2 swModel = (SolidWorks.Interop.sldworks.ModelDoc2)AllData.iSwApp.ActiveDoc;
            ModelView modelView = (SolidWorks.Interop.sldworks.ModelView)swModel.ActiveView;
            modelView.DisplayMode = 5;//消影
            swModel.EditRebuild3();
            int e = 0;
            int w = 0;
            string newfilename = path + dirname + "\\" + asmname;
            // Saved under the new name in the same folder; e and w receive error and warning codes
            // but are not checked.
            swModel.SaveAs4(newfilename, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref e, ref w);
            swModel.Save2(true);
            swModel.ShowNamedView2("*等轴测", 7);
            swModel.ViewZoomtofit2();
            // The copied import file is only an intermediate, so it is removed once the model is
            // saved.
            File.Delete(savePath);
            AddProperty(swModel);
        }

        /// <summary>
        /// Generates a part or assembly by running a macro. It loads the macro text from an .end,
        /// .all or .swb library file, patches its save-path and save lines by string replacement,
        /// writes it to abc.swb in the temp folder and runs module abc1, procedure main. Assembly
        /// output goes through a temporary folder when the chosen path contains characters above
        /// code 255.
        /// </summary>
        private void CreateFileSwb()
        {
            string fileName = this.strID;
            string str = "";
            
            string str2 = CurrTNInfo.strFullPath + fileName;
            if(CurrTNInfo.arFiles.Contains(fileName.ToLower() + ".end"))
            {
                str2 += ".end";
                // For .end files, title.txt from the company folder, read as UTF-8, is placed in
                // front of the macro text.
                str += BackStringByFullPath(CurrTNInfo.compFullPath + "title.txt", Encoding.UTF8);
            }
            else if (CurrTNInfo.arFiles.Contains(fileName.ToLower() + ".all"))
            {
                str2 += ".all";
            }
            else if (CurrTNInfo.arFiles.Contains(fileName.ToLower() + ".swb"))
            {
                str2 += ".swb";
            }
            else
            {
                StringOperate.Alert("生成零件失败!文件丢失!");
                return;
            }
            // The macro file itself is read with the system ANSI code page, the same encoding used
            // to write abc.swb below.
            str += BackStringByFullPath(str2, Encoding.Default);

            //判断生成文件的临时目录
            string tempFolder = Path.GetTempPath();
            string driver = tempFolder.IndexOf('\\') == -1 ? tempFolder.TrimEnd('/') : tempFolder.Remove(tempFolder.IndexOf('\\'));
            string newTempPath = driver + @"\mdtemp\";
            string path = "";
            string path2 = "";
            bool bDel = false;

            // Text with neither Sub CreatePart1() nor .sldasm is handled as a single-part macro:
            // its path prompt, open call and SaveAs are rewritten so the part stays open unsaved
            // with a title, and no folder is asked for.
            if (str.IndexOf("Sub CreatePart1()") == -1 && str.IndexOf(".sldasm") == -1)
            {
                bDel = true;
                // Each replacement ends in an apostrophe, so the rest of the original macro line
                // becomes a VBA comment.
                str = str.Replace("storePath = InputBox(", "storePath=\"aaaaa\" '");
                str = str.Replace("storePath=\"\"", "storePath=\"aaaaa\" '");
                str = str.Replace("set res=swApp.OpenDoc2", "Dim res As Object '");
                str = str.Replace("part.SaveAs2 storePath & ", "part.SetTitle2(");
                str = str.Replace(".sldprt\",0,0,false", "\") '");
            }
            else
            {
                // Assembly macros need a real folder: a tick-named subfolder of the configured
                // temp path, or one the user picks.
                if (this.strASMTempPath.Length > 0)
                {
                    path = this.strASMTempPath + DateTime.Now.Ticks.ToString();
                    if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                }
                else
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "请选择一个文件保存目录! 建议:不要选择带中文的路径!";
                    fbd.ShowNewFolderButton = true;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        path = fbd.SelectedPath;
                    }
                    else
                    {
                        fbd.Dispose();
                        return;
                    }
                    fbd.Dispose();
                }
                //如果含有中文就要使用临时目录
                char[] chs = path.ToCharArray();
                // A single character above 255 redirects output to newTempPath, which is wiped and
                // recreated; path2 keeps the user's folder for copying back later.
                foreach (char c in chs)
                {
                    if (c > 255)
                    {
                        path2 = path;
                        path = newTempPath;
                        if (Directory.Exists(newTempPath))
                        {
                            Directory.Delete(newTempPath, true);
                        }
                        Directory.CreateDirectory(newTempPath);
                        break;
                    }
                }
                bDel = false;
                // The prompt for storePath is replaced with a fixed literal so the macro saves
                // into path without asking.
                str = str.Replace("storePath = InputBox(", "storePath=\"" + path + "\" '");
                str = str.Replace("storePath=\"\"", "storePath=\"" + path + "\" '");
            }
            string fileName_vb = Path.GetTempPath() + "abc.swb";
            StreamWriter sw = new StreamWriter(fileName_vb, false, Encoding.Default);
            sw.Write(str);
            sw.Close();
            sw.Dispose();
            try
            {
                if (!File.Exists(fileName_vb))
                {
                    StringOperate.Alert("文件不存在!");
                    return;
                }
                // RunMacro returns false when the macro could not be run; a true result means the
                // macro's output is the active document.
                bool b1 = AllData.iSwApp.RunMacro(fileName_vb, "abc1", "main");
                if (!b1)
                {
                    StringOperate.Alert("生成零件失败!");
                }
                else
                {
                    ModelDoc2 swPart = (SolidWorks.Interop.sldworks.ModelDoc2)AllData.iSwApp.ActiveDoc;
                    swPart.ShowNamedView2("*等轴测", 7);
                    swPart.ViewZoomtofit2();
                    AddProperty(swPart);
                    // Only for the redirected case: the assembly is saved and closed, every file
                    // in newTempPath is copied over into path2, and the assembly is reopened from
                    // there by its title.
                    if (path2 != "" && !bDel)
                    {
                        swPart.Save2(true);
                        string title = swPart.GetTitle();
                        AllData.iSwApp.CloseDoc(swPart.GetPathName());

                        DirectoryInfo d = new DirectoryInfo(newTempPath);
                        foreach (FileInfo fileinfo in d.GetFiles())
                        {
                            fileinfo.CopyTo(path2 + @"\" + fileinfo.Name, true);
                        }
                        AllData.iSwApp.OpenDoc(path2 + @"\" + title, (int)swDocumentTypes_e.swDocASSEMBLY);
                    }
                }
            }
            catch (Exception err)
            {
                StringOperate.Alert("Error::" + err.Message);
            }
            // The temporary macro is deleted whether the run succeeded or threw, because the catch
            // does not return.
            if (File.Exists(fileName_vb)) File.Delete(fileName_vb);
        }

        /// <summary>
        /// 切换数据表和尺寸表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableChangeToolbtn_Click(object sender, EventArgs e)
        {
            // atLoadingTreeNode is raised while the grid is rebound and lowered at the end.
            // Clearing CurrentCell and columns and turning off autosize first lets the new
            // DataSource build fresh columns.
            atLoadingTreeNode = true;
            this.dgvMain.CurrentCell = null;
            this.dgvMain.Columns.Clear();
            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // bInDT1 true means dt, the data table, is shown; false means dtDim, the dimension
            // table. The menu text and every enabled flag below are set as exact opposites in the
            // two branches.
            this.bInDT1 = !this.bInDT1;
            if (this.bInDT1)
            {
                (sender as ToolStripMenuItem).Text = "数据表";
                this.dgvMain.DataSource = this.dt;
                this.dgvMain.ContextMenuStrip = this.contextMenuDt1;
                this.InsertDimColToolbtn.Enabled = false;
                this.InsertEnablecolTool.Enabled = true;
                this.InsertRebulidColTool.Enabled = true;
                this.InsertInPPTCol.Enabled = false;
                this.InsertPPTColTool.Enabled = true;
                this.savenameToolStripMenuItem.Enabled = false;
            }
            else
            {
                (sender as ToolStripMenuItem).Text = "尺寸表";
                this.dgvMain.DataSource = this.dtDim;
                this.dgvMain.ContextMenuStrip = null;
                this.InsertDimColToolbtn.Enabled = true;
                this.InsertEnablecolTool.Enabled = false;
                this.InsertRebulidColTool.Enabled = false;
                this.InsertInPPTCol.Enabled = true;
                this.InsertPPTColTool.Enabled = false;
                this.savenameToolStripMenuItem.Enabled = true;
            }

            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            atLoadingTreeNode = false;
        }

        private void toolStripSetUpPPT_Click(object sender, EventArgs e)
        {
            // Opens a grid over inpart_cfg sorted by sort, with column headers Name and NameCustom
            // shown under the mapped captions.
            DisplayTable dt = new DisplayTable("inpart_cfg", this.db2, "select * from [inpart_cfg] order by [sort] ASC");
            //表头显示
            Hashtable htColumnNames = new Hashtable();
            htColumnNames.Add("Name", "迈迪名称");
            htColumnNames.Add("NameCustom", "自定义名称");
            dt.htColumnNames = htColumnNames;
            dt.Title = "管理员工具";
            dt.Show();

        }
        /// <summary>
        /// 当前企业配置打开工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 当前企业配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens cmp.cfg from the company folder with its associated program. If it is missing
            // and the user agrees, it first writes a file containing only semicolon comment lines
            // describing the format.
            string filename = CurrTNInfo.compFullPath + "cmp.cfg";
            if (File.Exists(filename))
            {
                StringOperate.OpenByShell(filename);
            }
            else
            {
                if (StringOperate.Alert("没有相关文件,要生成空配置文件吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string cont = ";下面是属性的默认值，要将属性的级别设为Input才不会变，dgv也会变" + Environment.NewLine;
                    cont += ";属性格式属性名=属性值" + Environment.NewLine;
                    cont += ";分号表示注释" + Environment.NewLine;
                    cont += ";如果有GroupName这个属性，表示还有企业特有的属性，需要到数据库中查找相应的行并更新" + Environment.NewLine + Environment.NewLine;
                     
                    this.pm.WriteTextFileCreate(filename, cont);
                    StringOperate.OpenByShell(filename);
                }
            }
        }

        /// <summary>
        /// 文件上传工具打开工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 文件上传工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDBackFiles mbf = new MDBackFiles();
            mbf.Show();
        }

        private void 下拉列表数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddPPageType apt = new AddPPageType();
            apt.Show();
        }

        private void 保存数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves both tables to their files, not only the visible one. The visible table comes
            // from the grid, and the other from its field. It then reloads only the visible one
            // from disk.
            if (this.dgvMain.DataSource == null) return;
            string path1 = this.CurrTNInfo.strTbdat;
            string path2 = this.CurrTNInfo.strDotdat;

            DataTable _dt = null;
            DataTable _dtDim = null;
            if (this.bInDT1)
            {//数据表
                _dt = (DataTable)this.dgvMain.DataSource;
                _dtDim = this.dtDim;
            }
            else
            {//尺寸表
                _dtDim = (DataTable)this.dgvMain.DataSource;
                _dt = this.dt;
            }
            string str1 = this.bm.ChangeTBToString(_dt);
            string str2 = this.bm.ChangeTBToString(_dtDim);

            // An empty serialized table is skipped, so its file is left as it was. bAdd2 on the
            // existing file chooses mAdd2 or mAdd to post-process the text before writing.
            if (str1.Length > 0)
            {
                bool b1 = this.bm.bAdd2(path1);
                if (b1)
                {
                    str1 = this.bm.mAdd2(str1);
                }
                else
                {
                    str1 = this.bm.mAdd(str1);
                }
                this.pm.WriteTextFileCreate(path1, str1);
                // Upload to the server happens only for a server library that is not web-based.
                if (this.bLibIsServer && !this.bLibIsWeb) this.tsp.TCPUpFile(path1, this.BackServerPath(path1));
            }
            if (str2.Length > 0)
            {
                bool b2 = this.bm.bAdd2(path2);
                if (b2)
                {
                    str2 = this.bm.mAdd2(str2);
                }
                else
                {
                    str2 = this.bm.mAdd(str2);
                }
                this.pm.WriteTextFileCreate(path2, str2);
                if (this.bLibIsServer && !this.bLibIsWeb) this.tsp.TCPUpFile(path2, this.BackServerPath(path2));
            }

            //重新读取并显示
            this.atLoadingTreeNode = true;
            this.dgvMain.CurrentCell = null;
            this.dgvMain.Columns.Clear();
            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            if (this.bInDT1)
            {
                // The reloaded table replaces both the field and the DataSource, so the fields
                // stay in step with what the grid shows.
                this.dgvMain.DataSource = this.dt = this.BackDTByFullPath(path1);
            }
            else
            {
                this.dgvMain.DataSource = this.dtDim = this.BackDTByFullPath(path2);
            }
            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.atLoadingTreeNode = false;
        }

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Appends an empty row to whichever table the grid is bound to; an unbound grid does
            // nothing.
            DataTable dt = (DataTable)this.dgvMain.DataSource;
            if (dt == null) return;
            dt.Rows.Add(dt.NewRow());
            this.dgvMain.Refresh();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {//删除一行
            if (this.dgvMain.SelectedRows.Count > 0)
            {
                if (StringOperate.Alert("确实要删除当前选中的行吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Walking SelectedRows from last to first removes each underlying DataRow
                    // through its own table. CancelEdit afterwards drops any pending edit on the
                    // grid.
                    for (int i = this.dgvMain.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        DataRow dr = ((DataRowView)this.dgvMain.SelectedRows[i].DataBoundItem).Row;
                        dr.Table.Rows.Remove(dr);
                    }
                    this.dgvMain.CancelEdit();
                }
            }
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除选中列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the column of the first selected cell. The grid is unbound before RemoveAt
            // and rebound after, so no grid column points at a removed DataColumn.
            if (this.dgvMain.SelectedCells.Count <= 0) return;
            if (StringOperate.Alert("确实要删除当前选中的列吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                DataGridViewCell dgvc = this.dgvMain.SelectedCells[0];
                int colIndex = dgvc.ColumnIndex;
                string name = this.dgvMain.Columns[colIndex].Name;
                DataTable tb = (DataTable)this.dgvMain.DataSource;
                this.dgvMain.DataSource = null;
                tb.Columns.RemoveAt(colIndex);
                this.ReBindDGV(tb);
                this.dgvMain.Refresh();

                // In data-table mode, the first dtDim row whose colname equals the removed
                // column's name is deleted. The break is required because removing from Rows
                // inside foreach would fail on the next iteration.
                if (this.bInDT1 && this.dtDim != null)
                {//当第一个表被更改时，对应的尺寸表的也随着改动
                    foreach (DataRow dr in this.dtDim.Rows)
                    {
                        if (dr["colname"].ToString() == name)
                        {
                            this.dtDim.Rows.Remove(dr);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 修改列名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改列名称ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renames the selected column after the user edits its current name. Names already
            // present are rejected, and ColumnName and Caption are set together.
            if (this.dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell dgvc = this.dgvMain.SelectedCells[0];
            int colIndex = dgvc.ColumnIndex;
            ZFileType.InputStr input = new ZFileType.InputStr(new string[] { this.dgvMain.Columns[colIndex].Name });
            input.groupSelect.Enabled = false;
            if (input.ShowDialog() == DialogResult.OK)
            {
                string colName = input.comboBox1.Text;
                DataTable tb = (DataTable)this.dgvMain.DataSource;
                if (tb.Columns.Contains(colName))
                {
                    StringOperate.Alert("此列名已经存在,无法修改!");
                }
                else
                {
                    DataColumn dc = tb.Columns[colIndex];
                    string oldColName = dc.ColumnName;
                    dc.Caption = dc.ColumnName = colName;
                    this.ReBindDGV(tb);
                    this.dgvMain.Refresh();
                    // In data-table mode every dtDim row that referred to the old name is
                    // repointed to the new one, but only if dtDim has a colname column.
                    if (this.bInDT1 && this.dtDim != null)
                    {//在修改数据表的列名称时，对应的尺寸表也同时更新
                        if (this.dtDim.Columns.Contains("colname"))
                        {
                            foreach (DataRow dr in this.dtDim.Rows)
                            {
                                if (dr["colname"].ToString() == oldColName) dr["colname"] = colName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 向前移动列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 向前移动列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // EndEdit commits any pending cell edit before columns move. The grid column index is
            // used directly as the DataTable column index, so the two orders must match.
            this.dgvMain.EndEdit();
            if (this.dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell dgvc = this.dgvMain.SelectedCells[0];
            int colIndex = dgvc.ColumnIndex;
            if (colIndex == 0) return;
            int rowIndex = dgvc.RowIndex;
            this.dgvMain.Columns[colIndex].DisplayIndex = this.dgvMain.Columns[colIndex].DisplayIndex - 1;
            DataTable tb = (DataTable)this.dgvMain.DataSource;
            // Moving column 3 left sets its ordinal to 2; after the rebind the current cell is
            // placed at column 2 on the same row, following the moved column.
            tb.Columns[colIndex].SetOrdinal(tb.Columns[colIndex].Ordinal - 1);
            this.ReBindDGV(tb);
            this.dgvMain.CurrentCell = this.dgvMain.Rows[rowIndex].Cells[colIndex - 1];
        }

        /// <summary>
        /// 向后移动列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 向后移动列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the move-left handler; the last column returns early because it cannot
            // move further right.
            this.dgvMain.EndEdit();
            if (this.dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell dgvc = this.dgvMain.SelectedCells[0];
            int colIndex = dgvc.ColumnIndex;
            if (colIndex >= this.dgvMain.Columns.Count - 1) return;
            int rowIndex = dgvc.RowIndex;
            this.dgvMain.Columns[colIndex].DisplayIndex = this.dgvMain.Columns[colIndex].DisplayIndex + 1;
            DataTable tb = (DataTable)this.dgvMain.DataSource;
            tb.Columns[colIndex].SetOrdinal(tb.Columns[colIndex].Ordinal + 1);
            this.ReBindDGV(tb);
            this.dgvMain.CurrentCell = this.dgvMain.Rows[rowIndex].Cells[colIndex + 1];
        }


        /// <summary>
        /// 插入新列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 插入新列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a column at the selected cell's position. iType 4, 5 and 6 give int, float and
            // bool, and 1 to 3 or any other value keep string.
            if (this.dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell dgvc = this.dgvMain.SelectedCells[0];
            int colIndex = dgvc.ColumnIndex;
            ZFileType.InputStr input = new ZFileType.InputStr(new string[] { "" });
            if (input.ShowDialog() == DialogResult.OK)
            {
                string colName = input.comboBox1.Text;
                int iType = input.iType;
                Type t = typeof(string);
                switch (iType)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        t = typeof(int);
                        break;
                    case 5:
                        t = typeof(float);
                        break;
                    case 6:
                        t = typeof(bool);
                        break;
                }
                DataTable tb = (DataTable)this.dgvMain.DataSource;
                if (tb.Columns.Contains(colName))
                {
                    StringOperate.Alert("此列名已经存在,无法插入!");
                    return;
                }
                tb.Columns.Add(colName, t);
                // Added at the end and then moved to colIndex: selecting column 2 of 5 puts the
                // new column at 2 and shifts the old column 2 to 3.
                tb.Columns[tb.Columns.Count - 1].SetOrdinal(colIndex);
                this.dgvMain.CurrentCell = null;
                // The grid is fully cleared and rebound here instead of using ReBindDGV, so it
                // regenerates its columns in the new order.
                this.dgvMain.Columns.Clear();
                this.dgvMain.DataSource = null;
                this.dgvMain.DataSource = tb;
                this.dgvMain.Refresh();
            }
        }


        private void 插入重建次数列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ensures a string column named rebuild## exists, then writes the clicked menu item's
            // text into it for every row, overwriting earlier values.
            string colName = "rebuild##";
            DataTable tb = (DataTable)this.dgvMain.DataSource;
            if (!tb.Columns.Contains(colName))
            {
                tb.Columns.Add(colName, typeof(string));
            }
            ToolStripMenuItem controlNull = sender as ToolStripMenuItem;
            string colvalue = controlNull.Text;
            foreach (DataRow dr in tb.Rows)
            {
                dr["rebuild##"] = colvalue;
            }
            this.ReBindDGV(tb);
            this.dgvMain.Refresh();
        }
    }
}
