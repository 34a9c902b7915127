/*
 * Uploads a company's product tree to the "Mgr" web service and keeps the returned MXID in each
 * leaf's .dat file. createWebDBRef_Two walks the tree recursively. A node with no package ID asks
 * getPkgInfo for its package, type and subtype. Each leaf gets a property list built from its dat
 * table and a picture list from its image folder, then goes to AddAProductMX. The reply is written
 * back through setMXID and counted as added, updated or failed in counters shared by ref. A menu
 * handler clears a company's existing server records after confirmation, and another gathers leaf
 * nodes under the selection.
 */
using PipeFittings.Tools;
namespace Interop.Office.Core
{
    partial class fntWebCompany : System.Windows.Forms.Form
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only when disposing is true, but the
            // base Dispose is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void createWebDBRef_Two(WebServiceRef dbv, System.Windows.Forms.TreeNode tn, int compID, ref int iAddNew, ref int iUpdate, ref int iError, int iPkgID, int iType, int iTypesub)
        {
            // The server lookup runs only when no positive package ID was passed in and the node's
            // ImageIndex is at most 2; otherwise the incoming values are kept.
            if (iPkgID <= 0 && tn.ImageIndex <= 2) // 说明这个节点没有记录iPkgID 需要到服务器获取
            {
                object objID = dbv.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "getPkgInfo", new object[] { compID, tn.Text.Trim(), strWebServicePwd });
                if (objID != null)
                {
                    // The reply is read as an int array of at least three entries: package ID,
                    // type and subtype. A negative entry leaves the matching incoming value
                    // unchanged.
                    int[] intfBack = (int[])objID;
                    if (intfBack[0] >= 0)
                        iPkgID = intfBack[0];
                    if (intfBack[1] >= 0)
                        iType = intfBack[1];
                    if (intfBack[2] >= 0)
                        iTypesub = intfBack[2];
                }
            }
            // Package ID, type and subtype go down by value, so a subtree can resolve its own
            // package without affecting siblings. The three counters are shared by ref across the
            // whole walk.
            foreach (System.Windows.Forms.TreeNode tnChild in tn.Nodes)
            {
                // Children that have their own nodes are recursed into; only leaves are uploaded.
                if (tnChild.Nodes.Count > 0)
                {
                    createWebDBRef_Two(dbv, tnChild, compID, ref iAddNew, ref iUpdate, ref iError, iPkgID, iType, iTypesub);
                }
                else
                {
                    TNInfoWeb ti = new TNInfoWeb(tnChild);
                    string strXML = ti.strNodePath;  // 读取  路径tn 属性  数据列表 图片列表
                    string strTVName = ti.tn.Text;
                    string strPicName = ti.strPicName;
                    string strSldOnlyName = ti.strSldOnlyName;
                    string strDescAOnlyName = ti.strDescAOnlyName;
                    string strPropList = "";
                    bool bFixBlankP = false;
                    System.Data.DataTable tb = bm.readDatFileToTB(ti.strTbdat, ref bFixBlankP);
                    if (tb != null)
                    {
                        foreach (System.Data.DataRow dr in tb.Rows)
                        {
                            // Commas inside a first-column value become spaces because the list
                            // itself is comma-separated. Empty values are skipped and the list
                            // keeps a trailing comma, so rows "A,B" and "C" give "A B,C,".
                            string s = dr[0].ToString().Replace(",", " ");
                            if (s.Length > 0)
                                strPropList += s + ",";
                        }
                    }
                    string strPicList = "";
                    // Each file name is prefixed with the image folder name and a slash, so folder
                    // "img" holding "1.jpg" adds "img/1.jpg,".
                    System.Collections.ArrayList al = ReadFileAndFolderName(ti.strFullPath + ti.strIMGName, 1, false);
                    foreach (object tName in al)
                    {
                        strPicList += ti.strIMGName + "/" + tName.ToString() + ",";
                    }
                    // An MXID stored in the dat file takes priority; 0 means none was found, so
                    // the node's own MXID is sent instead.
                    int iMXID = getMXID(null, ti.strDotdat);
                    if (iMXID == 0)
                    {
                        iMXID = ti.MXID;
                    }
                    object objID = dbv.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "AddAProductMX", new object[] { iMXID, compID, iPkgID, strXML, strTVName, strPicName, strSldOnlyName, strDescAOnlyName, strPropList, strPicList, iType, iTypesub, strWebServicePwd });
                    if (objID != null)
                    {
                        // A positive reply carries the MXID, and a fraction above 0.01 marks an
                        // update. Convert.ToInt32 rounds to nearest, so 57.2 gives MXID 57 and
                        // counts as an update, while 57.6 gives 58 and counts as new.
                        double intf = System.Convert.ToDouble(objID);
                        if (intf > 0)
                        {
                            int intfBack = System.Convert.ToInt32(intf);
                            // The ID is shown in the tooltip and written into the leaf's dat file,
                            // so a later run finds it through getMXID and sends it again.
                            tnChild.ToolTipText = "MXID:" + intfBack.ToString();

                            setMXID(null, ti.strDotdat, intfBack);
                            if (intf > intfBack + 0.01)
                            {
                                iUpdate += 1;
                            }
                            else
                            {
                                iAddNew += 1;
                            }
                        }
                        else
                        {
                            // A zero or negative reply counts as an error, the same as a null
                            // reply below.
                            iError += 1;
                        }
                    }
                    else
                    {
                        iError += 1; // 出错 MXID 可能冲突
                    }
                }
            }
        }

        // 获取tn或者datpath对应的mxid,如果获取失败，就返回0。  如果tn为空并且datpath错误，或者datpath没有下级MXID，返回0.
        private int getMXID(System.Windows.Forms.TreeNode tn, string datPath)
        {
            // datPath is used when it names an existing file; otherwise the node's dat path is
            // taken. With neither, the result is 0.
            if (datPath.Length > 0 && System.IO.File.Exists(datPath))
            {

            }
            else if (tn != null)
            {
                TNInfoWeb ti = new TNInfoWeb(tn);
                datPath = ti.strDotdat;
            }
            if (System.IO.File.Exists(datPath))
            {
                System.Data.DataTable dt = BackDTByFullPath(datPath);
                if (dt != null)
                {
                    // Rows are scanned from last to first, so the last row whose dwgname contains
                    // "MXID" in any letter case is read. A colname that fails to convert is
                    // skipped and the scan moves upward.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dt.Rows[i]["dwgname"].ToString().ToUpper().IndexOf("MXID") != -1)
                        {
                            try
                            {
                                int mxid = System.Convert.ToInt32(dt.Rows[i]["colname"]);
                                return mxid;
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            return 0;
        }
        // 将tn 或者datpath中 添加 MXID的dat datpath优先级高 用于在网络上生成dat的时候设置mxid
        private bool setMXID(System.Windows.Forms.TreeNode tn, string datPath, int MXID)
        {
            if (datPath.Length > 0 && System.IO.File.Exists(datPath))
            {

            }
            else if (tn != null)
            {
                TNInfoWeb ti = new TNInfoWeb(tn);
                datPath = ti.strDotdat;
            }
            if (System.IO.File.Exists(datPath))
            {
                System.Data.DataTable dt = BackDTByFullPath(datPath);
                if (dt != null)
                {
                    int iIndex = -1;
                    // The loop does not break, so iIndex ends on the earliest matching row.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dt.Rows[i]["dwgname"].ToString().ToUpper().IndexOf("MXID") != -1)
                        {
                            iIndex = i;
                        }
                    }

                    // With no MXID row, a new one is appended; otherwise that row is overwritten
                    // and its dwgname normalised.
                    if (iIndex == -1)
                    {
                        System.Data.DataRow dr = dt.NewRow();
                        dr["dwgname"] = "$属性@MXID";
                        dr["colname"] = MXID.ToString();
                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        dt.Rows[iIndex]["dwgname"] = "$属性@MXID";
                        dt.Rows[iIndex]["colname"] = MXID.ToString();
                    }
                    // The table is turned into text, passed through bm.mAdd2 and written back. The
                    // method returns true only when the write reports success.
                    string st = bm.ChangeTBToString(dt);
                    st = bm.mAdd2(st);
                    bool bBack = pm.WriteTextFileCreate(datPath, st);
                    if (bBack) return true;
                }
            }
            return false;
        }

        private void 清理现有数据ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only a company node with a positive CompID reaches the confirmation dialog.
            System.Windows.Forms.TreeNode tn = CurrTN;
            if (tn == null)
                return;
            if (!CurrTNInfo.bIsCompany)
                System.Windows.Forms.MessageBox.Show("只能在一个企业节点下执行此操作！");
            else
            {
                int compID = CurrTNInfo.CompID;
                if (compID <= 0)
                    System.Windows.Forms.MessageBox.Show("不知道企业的ID，无法操作！");
                else
                {
                    WebServiceRef dbv = new WebServiceRef();

                    if (System.Windows.Forms.MessageBox.Show("要清空这个企业的所有原有数据吗? 清空后建议重新录入。", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The service reply is shown as returned; a null reply is reported as a
                        // failed call.
                        object objID = dbv.InvokeWebService(WebServiceRef.url_Mgr, "Mgr", "setAProductMXListNull", new object[] { CurrTNInfo.CompID, strWebServicePwd });
                        if (objID != null)
                        {
                            System.Windows.Forms.MessageBox.Show("清空原有数据信息：" + objID.ToString());
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("调用webService 清空原有数据失败！");
                        }
                    }
                }
            }
        }

        private void InsertToGBToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<System.Windows.Forms.TreeNode> tnl = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
            System.Windows.Forms.TreeNode tnNodeSel = this.tv1List.SelectedNode;
            if (tnNodeSel == null) return;
            // With children, only direct children that are leaves are gathered and deeper levels
            // are not visited; a selected leaf is taken on its own.
            if (tnNodeSel.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tnChild in tnNodeSel.Nodes)
                {
                    if (tnChild.Nodes.Count == 0)
                    {
                        tnl.Add(tnChild);
                    }
                }
            }
            else
            {
                tnl.Add(tnNodeSel);
            }
        }
    }
}
