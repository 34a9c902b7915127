/*
 * Builds and maintains the attribute grid dgvPPT, which shows the properties of the selected part
 * beside the main table dgvMain, and loads the part library tree tv1List either from a downloaded
 * tvv6.mdzip archive or from local folders. LoadOnePPt adds or refreshes one grid row and stores a
 * DGVRowInfo in the row's Tag. For list attributes it overlays a ComboBox on the value cell.
 * SetDGVValue, GetDGVValue and the other lookups find rows by cell text, AttName or AttUserName.
 * UpdateDGVValues fills values level by level (DGV, TreeNode, Style, Last), and values from
 * dgvMain's current row take precedence. Tree nodes load lazily by replacing a "Temp" placeholder,
 * and AutoCreateOnePart consumes TransWeb.htWebParams to navigate to a part.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using Interop.Office.Core.my3dparts;
using System.Data;
using Md.Plugin;
using Md.Plugin.Kernal;
using PipeFittings.Tools;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Web.Services;
using Microsoft.Win32;
using System.Threading;
namespace Interop.Office.Core
{
    partial class fntWebCompany : Form
    {
        /// <summary>
        /// Creates or refreshes the dgvPPT row for one attribute DataRow and returns its
        /// DGVRowInfo, or null when bCheckNeedAdd rejects the attribute. The returned object is
        /// also stored in the row's Tag, which the lookups and the ComboBox handlers read back.
        /// </summary>
        private DGVRowInfo LoadOnePPt(DataRow dr, bool bUpdateOldRow, bool bCheckNeedAdd, bool bRed)
        {
            DGVRowInfo di = new DGVRowInfo(dr);
            DataGridViewRow dvr = null;
            // Only when updating is an existing row looked up by AttName. Its own DGVRowInfo is
            // refreshed in place and reused, so objects that already hold that instance stay
            // valid.
            if (bUpdateOldRow)
            {
                dvr = GetDGVValueRow(di.AttName);
                if (dvr != null)
                {
                    DGVRowInfo di1 = (DGVRowInfo)dvr.Tag;
                    di1.setInfoByRow(dr);
                    di = di1;
                }
            }

            if (dvr == null)
            {
                if (bCheckNeedAdd)
                {
                    // The attribute is kept when any of the five flags is set or it has a list
                    // (strLB non-empty). With all flags false and strLB "", the method returns
                    // null and adds nothing. A kept row with an empty strJB gets level "Style", so
                    // UpdateDGVValues fills it during the Style pass.
                    if (!(!di.InPPt && !di.InPPtGeneral && !di.bInName && !di.bInStand && !di.bInStyle)
                        || di.strLB.Length > 0
                        )
                    {
                        if (di.strJB == "")
                            di.strJB = "Style";
                    }
                    else
                    {
                        return null;
                    }
                }
                // The row just appended is taken as the last row, Count - 1, and tagged with its
                // info.
                dgvPPT.Rows.Add(new object[] { di.AttUserName, di.AttValue });
                dvr = dgvPPT.Rows[dgvPPT.Rows.Count - 1];
                dvr.Tag = di;
            }

            // The single | evaluates both operands, but the outcome is the same as ||: rows of
            // group "All", or rows requested red, get a pale red name cell.
            if (di.GroupName == "All" | bRed)
            {
                dvr.Cells[0].Style.BackColor = Color.FromArgb(255, 230, 230);
            }

            // A non-empty strLB means the value is edited through a ComboBox placed over the value
            // cell. A control with the same name already in the grid's parent is reused, shown and
            // emptied, so loading the row again does not stack a second box.
            if (di.strLB.Length > 0)
            {
                DataGridViewCell dgvCell = dvr.Cells[1];
                ComboBox cmbo = null;
                if (dgvPPT.Parent.Controls[di.AttName] != null)
                {
                    cmbo = (ComboBox)dgvPPT.Parent.Controls[di.AttName];
                    cmbo.Visible = true;
                    cmbo.Items.Clear();
                }
                else
                {
                    cmbo = new ComboBox();
                }
                cmbo.Name = di.AttName;
                cmbo.BackColor = Color.White;
                cmbo.FlatStyle = FlatStyle.Flat;
                cmbo.FormattingEnabled = true;
                cmbo.BackColor = Color.White;
                // The cell rectangle is offset by the scroll positions of splitPPt.Panel2. For
                // example, a cell at Y=120 with vertical scroll 40 puts the box at Y=81 (120 + 1 -
                // 40), and the size is 3 px narrower and 2 px shorter than the cell.
                int w = splitPPt.Panel2.HorizontalScroll.Value;
                int h = splitPPt.Panel2.VerticalScroll.Value;
                Rectangle rct = dgvPPT.GetCellDisplayRectangle(dgvCell.ColumnIndex, dgvCell.RowIndex, false);
                cmbo.Size = new Size(rct.Width - 3, rct.Height - 2);
                cmbo.Location = new Point(rct.X + 1 - w, rct.Y + 1 - h);
                dgvPPT.Parent.Controls.Add(cmbo);
                cmbo.BringToFront();
                // Links both ways: the cell's Tag points to the box (read by SetDGVValue,
                // GetDGVValue and UpdateDGVValues), and the box's Tag points to the row (read by
                // both TextChanged handlers).
                dgvCell.Tag = cmbo;
                cmbo.Tag = dvr;

                // Items come from FillAllUserDatas keyed by strZD. DefLBIndex is applied only when
                // it is within the item count, and a non-empty DefLBVal then overrides the text.
                if (di.bLBisPPTData)
                {
                    FillAllUserDatas(cmbo, di.strZD);
                    if (di.DefLBIndex >= 0 && cmbo.Items.Count > di.DefLBIndex)
                        cmbo.SelectedIndex = di.DefLBIndex;
                    if (di.DefLBVal.Length > 0)
                        cmbo.Text = di.DefLBVal;

                    // Each handler is removed before it is added, so a reused box keeps exactly
                    // one subscription. Data lists raise cmb_TextChanged only when the attribute
                    // feeds the name, standard or style.
                    if (di.bInName || di.bInStand || di.bInStyle)
                    {
                        cmbo.TextChanged -= new EventHandler(cmb_TextChanged);
                        cmbo.TextChanged += new EventHandler(cmb_TextChanged);
                    }
                }
                else if (di.bLBisStyle)
                {
                    //要隐藏dgvMain上的这一列
                    if (dgvMain.Columns.Contains(di.AttName))
                    {
                        // A style list shows in the box the values held in dgvMain's column of the
                        // same name, so that column is hidden from the main table.
                        dgvMain.Columns[di.AttName].Visible = false;
                    }
                    cmbo.TextChanged -= new EventHandler(cmb_TextChanged);
                    cmbo.TextChanged += new EventHandler(cmb_TextChanged);
                }
                else
                {
                    cmbo.TextChanged -= new EventHandler(cmb_TextChanged);
                    cmbo.TextChanged += new EventHandler(cmb_TextChanged);
                }

                // Every list box, whatever its kind, mirrors its text into the value cell through
                // cmbUpdateVals_TextChanged.
                cmbo.TextChanged -= new EventHandler(cmbUpdateVals_TextChanged);
                cmbo.TextChanged += new EventHandler(cmbUpdateVals_TextChanged);

            }

            // For the "编码" attribute, managers get a 20x20 button at the right end of the value
            // cell. For example, a cell at X=100 with width 150 and no scroll puts it at X=228.
            // Clicking the button writes the value into "物料编码" through btnSv_Click.
            if (di.AttName == "编码")
            {
                if (PSetUp.bIsManager)
                {
                    DataGridViewCell dgvCell = dvr.Cells[1];
                    Button btnSv = null;
                    if (dgvPPT.Parent.Controls[di.AttName] != null)
                    {
                        btnSv = (Button)dgvPPT.Parent.Controls[di.AttName];
                        btnSv.Visible = true;
                    }
                    else
                    {
                        btnSv = new Button();
                    }
                    btnSv.Name = di.AttName;
                    btnSv.BackColor = Color.White;
                    btnSv.BackgroundImage = global::Interop.Office.Core.Properties.Resources.ok_16x16;
                    btnSv.BackgroundImageLayout = ImageLayout.Center;
                    btnSv.FlatAppearance.BorderColor = Color.Black;
                    btnSv.FlatAppearance.BorderSize = 0;
                    btnSv.FlatStyle = FlatStyle.Flat;
                    int w = splitPPt.Panel2.HorizontalScroll.Value;
                    int h = splitPPt.Panel2.VerticalScroll.Value;
                    Rectangle rct = dgvPPT.GetCellDisplayRectangle(dgvCell.ColumnIndex, dgvCell.RowIndex, false);
                    btnSv.Size = new Size(20, 20);
                    btnSv.Location = new Point(rct.X + rct.Width - 22 - w, rct.Y + 1 - h);
                    btnSv.Margin = new Padding(0);
                    btnSv.UseVisualStyleBackColor = false;
                    dgvPPT.Parent.Controls.Add(btnSv);
                    btnSv.BringToFront();
                    dgvCell.Tag = btnSv;
                    btnSv.Tag = dvr;
                    btnSv.Click -= new EventHandler(btnSv_Click);
                    btnSv.Click += new EventHandler(btnSv_Click);
                }
            }

            // Only non-empty values are pushed. SetDGVValue routes them to the overlaid box when
            // the row has one.
            if (di.AttValue.Length > 0)
            {
                SetDGVValue(di.AttName, di.AttValue);
            }


            return di;
        }
        /// <summary>
        /// Fills dgvPPT values from the selected dgvMain row and from row defaults. With a non-null
        /// arAttNames, only the named rows are visited, whatever their level. With a null
        /// arAttNames, only rows whose strJB equals Level are visited. After the pass it calls
        /// itself for the next level, so starting at "DGV" runs TreeNode, Style and Last in that
        /// order. For each row, a non-null dgvMain value wins, then the name defaults apply, then
        /// DefValue is used only when bInit is set.
        /// </summary>
        internal void UpdateDGVValues(ArrayList arAttNames, string Level, bool bInit)
        {
            // Does nothing unless dgvMain is bound and has a selected cell. The first selected
            // cell's row is the current row.
            if (dgvMain.Rows.Count == 0) return;
            if (dgvMain.DataSource == null)
            {
                return;
            }
            if (dgvMain.SelectedCells.Count == 0) return;
            int i1 = dgvMain.SelectedCells[0].RowIndex;
            DataGridViewRow drCurrent = dgvMain.Rows[i1];

            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                if (dvr.Tag == null) continue;
                DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                if (arAttNames != null && !arAttNames.Contains(di.AttName))
                {
                    continue;
                }
                if (arAttNames == null && di.strJB != Level)
                {
                    continue;
                }

                string strValue = di.DefValue;
                string[] arr = di.arrLB;
                // The overlaid box is consulted only when arrLB has more than two entries, and the
                // value cell's Tag is then read as that ComboBox.
                if (arr.Length > 2)
                {
                    ComboBox cmbo = (ComboBox)dvr.Cells[1].Tag;
                    // Style lists rebuild their items from the current dgvMain cell, split on an
                    // ASCII or full-width comma, so "A,B，C" gives three items. When DefLBVal or a
                    // valid DefLBIndex picks one, the row ends here: the box's TextChanged
                    // handlers pass the value on, and the dgvMain copy below is skipped.
                    if (di.bLBisStyle)
                    {
                        cmbo.Items.Clear();
                        DataGridViewCell dr = drCurrent.Cells[di.AttName];
                        if (dr != null && dr.Value != null)
                        {
                            string[] ar = dr.Value.ToString().Split(',', '，');
                            cmbo.Items.AddRange(ar);

                            if (di.DefLBVal.Length > 0)
                            {
                                cmbo.Text = di.DefLBVal;
                                continue;
                            }
                            if (di.DefLBIndex >= 0 && cmbo.Items.Count > di.DefLBIndex)
                            {
                                cmbo.SelectedIndex = di.DefLBIndex;
                                continue;
                            }
                        }
                    }
                    else if (di.bLBisPPTData)
                    {
                        // DefLBIndex is checked after DefLBVal, so when both are set the item at
                        // that index becomes the value.
                        if (di.DefLBVal.Length > 0)
                            strValue = di.DefLBVal;
                        if (di.DefLBIndex >= 0 && cmbo.Items.Count > di.DefLBIndex)
                            strValue = cmbo.Items[di.DefLBIndex].ToString();
                    }
                }
                // A non-null value in the dgvMain column of the same name always wins and ends
                // processing of this row.
                if (dgvMain.Columns.Contains(di.AttName))
                {
                    if (drCurrent.Cells[di.AttName].Value != null)
                    {
                        strValue = drCurrent.Cells[di.AttName].Value.ToString();
                        SetDGVValue(di.AttName, strValue);
                        continue;
                    }
                }

                // For "生产厂家" with no value, an empty value is written and no later rule applies to
                // the row.
                if (di.AttName == "生产厂家" || di.AttUserName == "生产厂家")
                {
                    if (strValue.Length == 0)
                    {
                        if (CurrTNInfo.compName.Length > 3)
                        {
                            strValue = CurrTNInfo.compName.Substring(3);
                        }
                        strValue = "";
                        SetDGVValue("生产厂家", strValue);
                        continue;
                    }
                }
                // An empty "名称" takes the text of the current tree node instead.
                if (di.AttName == "名称" || di.AttUserName == "名称")
                {
                    if (strValue.Length == 0)
                    {
                        strValue = CurrTNInfo.tn.Text;
                        SetDGVValue("名称", strValue);
                        continue;
                    }
                }

                // Defaults are written only on initialisation. On a refresh, rows without a
                // dgvMain value keep their current text.
                if (bInit)
                {
                    SetDGVValue(di.AttName, strValue);
                }
            }

            // Each level hands on to the next. "Last" ends the chain, so any other Level value
            // processes only its own rows.
            if (Level == "DGV") UpdateDGVValues(null, "TreeNode", bInit);
            if (Level == "TreeNode") UpdateDGVValues(null, "Style", bInit);
            if (Level == "Style") UpdateDGVValues(null, "Last", bInit);
            if (Level == "Last")
            {
                    // On a refresh, every dgvMain column of the current row is copied to its
                    // attribute. A "属性_" prefix is stripped and trailing '#' are removed, so
                    // "属性_L##" maps to "L". Null cells become "", and columns with no matching row
                    // are ignored by SetDGVValue.
                    if (!bInit)
                    {
                        foreach (DataGridViewColumn dgvc in dgvMain.Columns)
                        {
                            string dgvcName = dgvc.Name;
                            if (dgvcName.StartsWith("属性_"))
                                dgvcName = dgvcName.Substring(3).TrimEnd('#');
                            string val="";
                            if(drCurrent.Cells[dgvc.Name].Value!=null)
                                val=drCurrent.Cells[dgvc.Name].Value.ToString();
                            SetDGVValue(dgvcName, val.ToString());
                        }
                    }
            }

        }
        #region 需要用到的一些方法
        /// <summary>
        /// Keeps the value cell's Value equal to the box text, using the row stored in the box's
        /// Tag.
        /// </summary>
        private void cmbUpdateVals_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbo = (ComboBox)sender;
            DataGridViewRow dgvr = (DataGridViewRow)cmbo.Tag;
            dgvr.Cells[1].Value = cmbo.Text;
        }
        /// <summary>
        /// Ignores empty text. While bAtLoadingDgvPPt is set it does nothing. Otherwise it
        /// refreshes the attributes named in arLBUpdatePPts at level "Last" with bInit false, which
        /// also runs the full dgvMain column copy.
        /// </summary>
        private void cmb_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbo = (ComboBox)sender;
            if (cmbo.Text.Length == 0) return;

            DataGridViewRow dgvr = (DataGridViewRow)cmbo.Tag;
            DGVRowInfo di = (DGVRowInfo)dgvr.Tag;
            if (!bAtLoadingDgvPPt)
            {
                UpdateDGVValues(di.arLBUpdatePPts, "Last", false);
            }
        }

        /// <summary>
        /// Writes the "编码" value into column "物料编码" of dgvMain's DataTable at rowIndex, adding the
        /// column if it is absent. It then raises the save menu item's click and confirms. Nothing
        /// happens when the value, the table or the row index is missing.
        /// </summary>
        private void btnSv_Click(object sender, EventArgs e)
        {
            dgvPPT.ClearSelection();
            dgvPPT.Rows[0].Cells[0].Selected = true;
            DataGridViewRow dvr = (DataGridViewRow)((Button)sender).Tag;
            if (dvr.Cells[1].Value == null) return;
            DataTable dt1 = (DataTable)dgvMain.DataSource;
            if (dt1 == null) return;
            // rowIndex -1 stands for no current table row.
            if (rowIndex == -1) return;
            if (!dt1.Columns.Contains("物料编码"))
            {
                dt1.Columns.Add("物料编码", typeof(string));
            }

            dt1.Rows[rowIndex]["物料编码"] = dvr.Cells[1].Value.ToString();
            toolStripMSaveTB.PerformClick();
            StringOperate.Alert("保存成功");
        }
        /// <summary>
        /// 填写某一个列表
        /// </summary>
        /// <param name="cmbo"></param>
        /// <param name="strRef"></param>
        private void FillAllUserDatas(ComboBox cmbo, string strRef)
        {
            // Replaces the items with the first column of each matching row. The query normally
            // reads 数据 from FillDataList where 类别 equals strRef, with single quotes doubled so the
            // value stays inside the SQL literal. A strRef containing "材料" or "cailiao" lists the
            // distinct 名称 of PMaterial instead.
            cmbo.Items.Clear();
            string strSql = "select [数据] from [FillDataList] where [类别]='" + (strRef == null ? null : strRef.Replace("'", "''")) + "'";
            if (strRef.IndexOf("材料") != -1 || strRef.IndexOf("cailiao") != -1)
            {
                strSql = "select distinct [名称] from [PMaterial]";
            }
            DataTable dt = db2.DBTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    cmbo.Items.Add(dr[0].ToString());
                }
            }
            // The DataTable returned by db2.DBTable is disposed once its values have been copied
            // into the box.
            if (dt != null) dt.Dispose();
        }
        /// <summary>
        /// Finds the first dgvPPT row whose name cell text, AttName or AttUserName equals
        /// AttributeName, ignoring case and surrounding spaces on the argument and the cell text.
        /// It returns true when a row is found and false when none matches. The value is trimmed;
        /// it goes into the overlaid box's Text, which fires that box's handlers, or else into the
        /// cell as a string.
        /// </summary>
        internal bool SetDGVValue(string AttributeName, string strValue)
        {
            AttributeName = AttributeName.ToLower().Trim();
            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                bool bGo = true;
                if (dvr.Cells[0].Value != null && dvr.Cells[0].Value.ToString().ToLower().Trim() == AttributeName)
                {
                    bGo = false;
                }
                else
                {
                    if (dvr.Tag != null)
                    {
                        DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                        if (di.AttName.ToLower() == AttributeName || di.AttUserName.ToLower() == AttributeName)
                            bGo = false;
                    }
                }
                if (bGo)
                {
                }
                else
                {
                    DataGridViewCell cell = dvr.Cells[1];
                    if (cell.Tag != null && cell.Tag.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox)cell.Tag).Text = strValue.Trim();
                    }
                    else
                    {
                        //把这个数据存起来，可能是在其他项上用的到。
                        cell.Value = strValue.Trim();
                        cell.ValueType = typeof(string);
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same matching as SetDGVValue but case-sensitive, with the argument untrimmed.
        /// Returns the trimmed box text or cell text, and "" both for a null cell and for no match,
        /// so callers cannot tell the two apart.
        /// </summary>
        internal string GetDGVValue(string AttributeName)
        {
            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                bool bGo = true;
                if (dvr.Cells[0].Value != null && dvr.Cells[0].Value.ToString().Trim() == AttributeName)
                {
                    bGo = false;
                }
                else
                {
                    if (dvr.Tag != null)
                    {
                        DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                        if (di.AttName == AttributeName || di.AttUserName == AttributeName)
                            bGo = false;
                    }
                }
                if (bGo)
                {
                }
                else
                {
                    DataGridViewCell cell = dvr.Cells[1];
                    if (cell.Tag != null && cell.Tag.GetType() == typeof(ComboBox))
                    {
                        return ((ComboBox)cell.Tag).Text.Trim();
                    }
                    else
                    {
                        if (cell.Value == null)
                            return "";
                        else
                            return cell.Value.ToString().Trim();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the control stored in the matching value cell's Tag (a ComboBox or the "编码"
        /// Button) when there is one, otherwise the cell itself, and null when no row matches.
        /// Callers must check the returned type.
        /// </summary>
        internal object GetDGVValueCell(string AttributeName)
        {
            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                bool bGo = true;
                if (dvr.Cells[0].Value != null && dvr.Cells[0].Value.ToString().Trim() == AttributeName)
                {
                    bGo = false;
                }
                else
                {
                    if (dvr.Tag != null)
                    {
                        DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                        if (di.AttName == AttributeName || di.AttUserName == AttributeName)
                            bGo = false;
                    }
                }
                if (bGo)
                {
                }
                else
                {
                    DataGridViewCell cell = dvr.Cells[1];
                    if (cell.Tag == null)
                    {
                        return cell;
                    }
                    else
                    {
                        return cell.Tag;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the matching row itself. LoadOnePPt uses it to find a row to reuse.
        /// </summary>
        internal DataGridViewRow GetDGVValueRow(string AttributeName)
        {
            foreach (DataGridViewRow dvr in dgvPPT.Rows)
            {
                if (dvr.Cells[0].Value != null && dvr.Cells[0].Value.ToString().Trim() == AttributeName)
                {
                    return dvr;
                }
                else
                {
                    if (dvr.Tag != null)
                    {
                        DGVRowInfo di = (DGVRowInfo)dvr.Tag;
                        if (di.AttName == AttributeName || di.AttUserName == AttributeName)
                            return dvr;
                    }
                }
            }
            return null;
        }
        #endregion
        #region 保存到我的服务器上
        /// <summary>
        /// The menu item shares its action with the favourites button.
        /// </summary>
        private void favToolMenuItem_Click(object sender, EventArgs e)
        {
            btnInMyList_Click(null, null);
        }

        /// <summary>
        /// Acts only for a company node. With a positive CompID and a logged-in user, it passes
        /// both IDs to MDTool.addCollectComp and shows the returned text. Any exception is caught
        /// and shown as a failure message.
        /// </summary>
        private void btnInMyList_Click(object sender, EventArgs e)
        {
            if (CurrTNInfo.bIsCompany)
            {
                if (CurrTNInfo.CompID > 0)
                {
                    if (TransWeb.LoginID > 0)
                    {
                        try
                        {
                            my3dparts.MDTool mt = new my3dparts.MDTool();
                            string str = mt.addCollectComp(TransWeb.LoginID, CurrTNInfo.CompID, "", 0);
                            StringOperate.Alert(str.ToString());
                        }
                        catch (Exception msg)
                        {
                            StringOperate.Alert("收藏失败：" + msg.Message);
                        }
                    }
                    else
                    {
                        StringOperate.Alert("您当前的状态没有登录！");
                    }
                }
                else
                {
                    StringOperate.Alert("无法获取当前企业的ID号！");
                }
            }
        }
        #endregion
        #region 载入顶层的树
        /// <summary>
        /// The loading picture is shown only when the tree is not limited to one type. The file
        /// check runs on a new thread, so a download does not block the form.
        /// </summary>
        private void LoadTopTreeNode()
        {
            if (strOneTypeName.Length == 0)
            {
                picLoading.Visible = true;
            }
            ThreadStart starter = new ThreadStart(this.ThreadProc);
            Thread t1 = new Thread(starter);
            t1.Start();
        }
        /// <summary>
        /// Runs on the worker thread. In web mode it makes sure the top archive is present locally,
        /// then marshals ThreadCompleted to the UI thread with BeginInvoke. The
        /// InvalidOperationException raised when the form no longer has a handle is swallowed.
        /// </summary>
        private void ThreadProc()
        {
            string strFile = TNInfoWeb.strBasePath + "tvv6.mdzip";
            if (bLibIsWeb)
            {
                CheckAndDownFile(strFile);
            }
            MyInvoke mInvoke = new MyInvoke(this.ThreadCompleted);
            //invokes ThreadCompleted method on the UI thread
            try { this.BeginInvoke(mInvoke); }
            catch (InvalidOperationException) { } //窗口已经关闭
        }
        /// <summary>
        /// Rebuilds the top-level nodes on the UI thread. Web mode loads them from tvv6.mdzip and
        /// moves any "files" node into tv2File. If the archive is absent, it alerts and returns
        /// with picLoading still visible.
        /// </summary>
        private void ThreadCompleted()
        {
            tv1List.Nodes.Clear();
            if (bLibIsWeb)
            {
                string strFile = TNInfoWeb.strBasePath + "tvv6.mdzip";
                if (System.IO.File.Exists(strFile))
                {
                    tvs.LoadTreeViewData(tv1List, strFile);
                    tvFilesAddNode(null, tv1List);
                }
                else
                {
                    StringOperate.Alert("无法连接到示例配件网的服务器，请使用本地配件库！");
                    return;
                }
            }
            else
            {
                // Local mode reads two levels of folder names. Names of three characters or fewer,
                // or starting with "~" or "cache", are skipped. Display text drops the first three
                // characters, so "601标准件库" shows "标准件库  ", and Name keeps the full folder name for
                // later paths.
                ArrayList res = ReadFileAndFolderName(TNInfoWeb.strBasePath, 2, false);
                foreach (object item in res)
                {
                    string strName = item.ToString();
                    if (strName.Length <= 3 || strName.StartsWith("~") || strName.StartsWith("cache"))
                    {
                        continue;
                    }
                    TreeNode tn = new TreeNode(strName.Substring(3) + "  ", 10, 10);
                    tn.Name = strName;
                    tv1List.Nodes.Add(tn);
                    ArrayList tt = ReadFileAndFolderName(TNInfoWeb.strBasePath + tn.Name, 2, false);
                    foreach (object objs in tt)
                    {
                        string comName = objs.ToString();
                        TreeNode sub = new TreeNode();
                        sub.Name = comName;
                        // The "Temp" child marks the company node as not yet loaded;
                        // treeView1_AfterExpand replaces it on first expand.
                        sub.Nodes.Add("Temp");
                        tn.Nodes.Add(sub);
                        sub.Text = comName.Substring(3);
                        sub.SelectedImageIndex = sub.ImageIndex = 7;
                    }
                    // The image index grows with the number of companies, capped at 40: 5 children
                    // give 15, and 30 or more give 40.
                    tn.SelectedImageIndex = tn.ImageIndex = Math.Min(tn.Nodes.Count + 10, 40);
                }
            }
            Font f = new Font(this.Font.FontFamily, this.Font.Size + 1, FontStyle.Bold);//默认字体
            foreach (TreeNode tn in tv1List.Nodes)
            {
                tn.NodeFont = f;//这是新建顶层节点的字体。
            }
            picLoading.Visible = false;
            // In single-type mode, only the child of "601标准件库" whose text equals strOneTypeName is
            // kept as the sole root. Its Name is prefixed with the parent key so it still carries
            // the two-level path. If no such child exists, the tree is left empty.
            if (strOneTypeName.Length > 0)
            {
                TreeNode tnFind = null;
                TreeNode tnStd = tv1List.Nodes["601标准件库"];
                if (tnStd != null)
                {
                    foreach (TreeNode tnSub in tnStd.Nodes)
                    {
                        if (tnSub.Text == strOneTypeName)
                        {
                            tnFind = tnSub;
                            break;
                        }
                    }
                }
                tv1List.Nodes.Clear();
                if (tnFind != null)
                {
                    tv1List.Nodes.Add(tnFind);
                    tnFind.Name = tnStd.Name + "\\" + tnFind.Name;
                    tnFind.Expand();
                }
            }
            else
            {
                // Otherwise the standard library node is removed, except when PSetUp.bIsMD is set.
                if (tv1List.Nodes.ContainsKey("601标准件库") && ! PSetUp.bIsMD)
                {
                    tv1List.Nodes.RemoveByKey("601标准件库");
                }
            }
            // Either navigation parameter triggers AutoCreateOnePart once the tree is built.
            if (TransWeb.htWebParams.ContainsKey("weburl") || TransWeb.htWebParams.ContainsKey("compID"))
            {
                AutoCreateOnePart();
            }
        }
        /// <summary>
        /// Consumes navigation parameters from TransWeb.htWebParams and removes each one after use,
        /// so it acts only once. In "weburl", "/md_b/" is joined to the following segment, so
        /// "A/B/md_b/C" splits into "A", "B" and "md_b_C". The last segment is matched as "md_b\c"
        /// without regard to case, which is the "md_b\" prefix LoadSubNode gives to company
        /// children.
        /// </summary>
        internal void AutoCreateOnePart()
        {
            if (TransWeb.htWebParams.ContainsKey("weburl"))
            {
                string weburl = TransWeb.htWebParams["weburl"].ToString().Replace("/md_b/", "/md_b_");
                string[] arrWebUrl = weburl.Split(new Char[] { '/' });
                TreeNode tnFind = tv1List.Nodes[arrWebUrl[0]];
                if (tnFind == null) return;
                for (int i = 1; i < arrWebUrl.Length; i++)
                {
                    // Each level is expanded before its children are searched, so lazily loaded
                    // children exist. The walk stops at the first segment that has no matching
                    // child.
                    tnFind.Expand();
                    string strFind = arrWebUrl[i].Replace("md_b_", "md_b\\").ToLower();
                    TreeNode tnNext = null; //找不到这一级时不再往下找
                    foreach (TreeNode tn1 in tnFind.Nodes)
                    {
                        if (tn1.Name.ToLower() == strFind)
                        {
                            tnNext = tn1;
                            break;
                        }
                    }
                    tnFind = tnNext;
                    if (tnFind == null)
                    {
                        break;
                    }
                }
                if (tnFind != null)
                {
                    tv1List.SelectedNode = tnFind;
                    tnFind.EnsureVisible();
                }
                TransWeb.htWebParams.Remove("weburl");
            }
            // "compID" selects the first second-level node whose ToolTipText is "CompID:" followed
            // by the id, expanding its parent and itself. Managers get a debug alert when no node
            // matches or when the parameter is absent.
            if (TransWeb.htWebParams.ContainsKey("compID"))
            {
                int cid = Convert.ToInt32(TransWeb.htWebParams["compID"]);
                bool blFindCID = false;
                foreach (TreeNode tnTop in tv1List.Nodes)
                {
                    foreach (TreeNode tn1 in tnTop.Nodes)
                    {
                        if (tn1.ToolTipText == "CompID:" + cid)
                        {
                            tnTop.Expand();
                            tn1.Expand();
                            tn1.EnsureVisible();
                            tv1List.SelectedNode = tn1;
                            blFindCID = true;
                            break;
                        }
                    }
                    if (blFindCID)
                    {
                        break;
                    }
                }
                if (PSetUp.bIsManager)
                {
                    if (!blFindCID)
                        StringOperate.AlertDebug("在线配件库中没有ID号为【" + cid + "】的企业！");
                }
                TransWeb.htWebParams.Remove("compID");
            }
            else
            {
                if (PSetUp.bIsManager)
                {
                    StringOperate.AlertDebug("没有传过参数【compID】来！");
                }
            }
            // "style" selects the dgvMain row of the cell returned by GetDGVCell, unless the value
            // is "-1". Tab 0 is shown during the selection and the previous tab is then restored.
            if (TransWeb.htWebParams.ContainsKey("style"))
            {
                string strStyle = TransWeb.htWebParams["style"].ToString();
                int tabIndex = tabCtl.SelectedIndex;
                tabCtl.SelectedIndex = 0;
                if (strStyle != "-1")
                {
                    DataGridViewCell dvr = GetDGVCell(strStyle);
                    if (dvr != null)
                    {
                        dgvMain.ClearSelection();
                        dgvMain.Rows[dvr.RowIndex].Selected = true;
                    }
                }
                tabCtl.SelectedIndex = tabIndex;
                TransWeb.htWebParams.Remove("style");
            }
            // A "create" value of "1" runs the OK button's mouse-up handler directly with null
            // event arguments.
            if (TransWeb.htWebParams.ContainsKey("create"))
            {
                string strVal = TransWeb.htWebParams["create"].ToString();
                if (strVal.ToLower() == "1")
                {
                    btnOK_MouseUp(btnOK, null);
                }
                TransWeb.htWebParams.Remove("create");
            }
        }
        #endregion
        /// <summary>
        /// Replaces a node's children with the sorted entries of its folder; company nodes read
        /// their "md_b\" subfolder. atLoadingTreeNode is set for the duration. Entries starting
        /// with "~" are skipped.
        /// </summary>
        private void LoadSubNode(TreeNode tnParent)
        {
            atLoadingTreeNode = true;
            tnParent.Nodes.Clear();
            TNInfoWeb tn = new TNInfoWeb(tnParent);
            string strFullPath = tn.strFullPath;
            if (tn.bIsCompany)
            {
                strFullPath += "md_b\\";
            }
            ArrayList res = ReadFileAndFolderName(strFullPath, 0, false);
            res.Sort();
            foreach (object item in res)
            {
                string strName = item.ToString();
                if (strName.StartsWith("~"))
                {
                    continue;
                }
                TreeNode tnNew = null;
                // Entries ending in ':' are folders and lose the colon. "IMG" folders are skipped.
                // "bbb" folders become leaves with image 3. "aaa", "ccc" and "ddd" folders become
                // expandable with a "Temp" child, and both prefixed kinds drop their first 7
                // characters, so "aaa1234Flanges" shows "Flanges". Other folders keep their full
                // name.
                if (strName.EndsWith(":"))
                {
                    strName = strName.Substring(0, strName.Length - 1);
                    if (strName.ToUpper().StartsWith("IMG")) //图片不管。
                    {
                        continue;
                    }
                    if (strName.ToLower().StartsWith("bbb"))
                    {
                        tnNew = new TreeNode(strName.Substring(7), 3, 3);
                    }
                    else
                        if (strName.ToLower().StartsWith("aaa") || strName.ToLower().StartsWith("ccc") || strName.ToLower().StartsWith("ddd"))
                        {
                            tnNew = new TreeNode(strName.Substring(7), 0, 1);
                            tnNew.Nodes.Add("Temp");
                        }
                        else
                        {
                            tnNew = new TreeNode(strName, 0, 1);
                            tnNew.Nodes.Add("Temp");
                        }
                }
                else
                {
                    // Under a DDD node, only ".tb.dat" files are listed, with those 7 characters
                    // removed. Otherwise ".prtdot", ".sldprt" and ".sldasm" files get images 3, 5
                    // and 6, and all other files are skipped.
                    if (tn.bIsDDD)
                    {
                        if (strName.ToLower().EndsWith(".tb.dat"))
                        {
                            tnNew = new TreeNode(strName.Remove(strName.Length - 7), 4, 4);
                        }
                    }
                    else
                    {
                        if (strName.ToLower().EndsWith(".prtdot"))
                        {
                            tnNew = new TreeNode(strName.Remove(strName.LastIndexOf('.')), 3, 3);
                        }
                        else if (strName.ToLower().EndsWith(".sldprt"))
                        {
                            tnNew = new TreeNode(strName.Remove(strName.LastIndexOf('.')), 5, 5);
                        }
                        else if (strName.ToLower().EndsWith(".sldasm"))
                        {
                            tnNew = new TreeNode(strName.Remove(strName.LastIndexOf('.')), 6, 6);
                        }
                    }
                }
                // Name keeps the raw entry (without the colon for folders), with "md_b\" prepended
                // under a company, so child paths can be built from it.
                if (tnNew != null)
                {
                    if (tn.bIsCompany)
                    {
                        tnNew.Name = "md_b\\" + strName;
                    }
                    else
                    {
                        tnNew.Name = strName;
                    }
                    tnParent.Nodes.Add(tnNew);
                }
            }
            atLoadingTreeNode = false;
        }
        /// <summary>
        /// Moves a "files" child out of a company node, or out of the top of a tree, into tv2File.
        /// Company files are grouped under typeName and then compName, and an entry with the same
        /// name replaces the older one. Each loop runs over a copied list because it moves the
        /// nodes while iterating.
        /// </summary>
        private void tvFilesAddNode(TreeNode tn1CompNode, TreeView tv1TopNode)
        {
            //把files节点添加到前面的分类中去，方便查看，但是最后组件不包含files这个节点。
            if (tn1CompNode != null && tn1CompNode.Nodes.ContainsKey("files"))
            {
                TNInfoWeb t = new TNInfoWeb(tn1CompNode);
                string strType = t.typeName;
                if (!tv2File.Nodes.ContainsKey(strType))
                {
                    tv2File.Nodes.Add(strType, strType);
                }
                TreeNode tg = tv2File.Nodes[strType];
                if (tg == null) return;
                string strSupp = t.compName;
                if (!tg.Nodes.ContainsKey(strSupp))
                {
                    tg.Nodes.Add(strSupp, strSupp);
                }
                TreeNode tg1 = tg.Nodes[strSupp];
                if (tg1 == null) return;
                TreeNode tfiles = tn1CompNode.Nodes["files"];
                tn1CompNode.Nodes.Remove(tfiles);
                //应该要转移走，否则无法切换结构树。
                foreach (TreeNode tn in new ArrayList(tfiles.Nodes))
                {
                    if (tg1.Nodes.ContainsKey(tn.Name)) tg1.Nodes.RemoveByKey(tn.Name);
                    tg1.Nodes.Add(tn);
                }
            }
            if (tv1TopNode != null && tv1TopNode.Nodes.ContainsKey("files"))
            {
                TreeNode tfiles = tv1TopNode.Nodes["files"];
                tv1TopNode.Nodes.Remove(tfiles);
                foreach (TreeNode tn in new ArrayList(tfiles.Nodes))
                {
                    tv2File.Nodes.Add(tn);
                }
            }
        }
        private void tv1List_AfterCollapse(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// A single child whose text is "temp", in any case, marks a node as not loaded. In web
        /// mode, only company nodes load, from their own tvv6.mdzip, which is downloaded if needed;
        /// an optional "tabIndex" in the returned table selects a tab. Local mode calls
        /// LoadSubNode. Expanded nodes that are not companies get no children in web mode and keep
        /// their placeholder.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            tn.TreeView.SelectedNode = tn;
            if (tn.Nodes.Count == 1 && tn.Nodes[0].Text.ToLower() == "temp")
            {
                if (bLibIsWeb)
                {
                    if (CurrTNInfo.bIsCompany)
                    {
                        tn.Nodes.Clear();
                        string strFile = CurrTNInfo.strFullPath + "tvv6.mdzip";
                        CheckAndDownFile(strFile);
                        if (System.IO.File.Exists(strFile))
                        {
                            Hashtable htPs = tvs.LoadTreeViewData(tn, strFile);
                            tvFilesAddNode(tn, null);
                            if (htPs != null)
                            {
                                if (htPs.ContainsKey("tabIndex"))
                                {
                                    tabCtl.SelectedIndex = Convert.ToInt32(htPs["tabIndex"]);
                                }
                            }
                        }
                        tn.TreeView.SelectedNode = tn;
                    }
                }
                else
                {
                    LoadSubNode(tn);
                }
            }
        }
        /// <summary>
        /// Selects the node under the cursor for any button and stops in single-type mode. For a
        /// non-right click by a logged-in user on a company node whose CompID is not in
        /// htMyCompIDs, it attaches the favourites menu cMenuFav to that node.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            TreeNode tn = tv.GetNodeAt(e.X, e.Y);
            tv.SelectedNode = tn;
            if (strOneTypeName.Length > 0) return;
            if (e.Button == MouseButtons.Right)
            {
            }
            else
            {
                if (TransWeb.LoginID > 0)
                {
                    if (CurrTNInfo.bIsCompany)
                    {
                        if (CurrTNInfo.CompID > 0)
                        {
                            if (htMyCompIDs.ContainsKey(CurrTNInfo.CompID.ToString()))
                            {
                            }
                            else
                            {
                                CurrTNInfo.tn.ContextMenuStrip = cMenuFav;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records the node as CurrTN. A node that still has its "Temp" placeholder is loaded by
        /// calling the expand handler directly, because selecting a node does not expand it. The
        /// handler then clears the three bOK flags and refreshes the current tab, and lastColorNode
        /// gets the tree's background colour back.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn == null) return;
            CurrTN = tn;
            if (tn.Nodes.Count == 1 && tn.Nodes[0].Text == "Temp")
            {
                treeView1_AfterExpand(tn.TreeView, new TreeViewEventArgs(tn));
            }
            bOK2 = false;
            bOK1 = false;
            bOk0 = false;
            tabControl1_SelectedIndexChanged(null, null);

            if (lastColorNode != null)
            {
                lastColorNode.BackColor = tn.TreeView.BackColor;
            }
        }
    }
}
