/*
 * Wraps a tree node and works out, from where it sits in the tree and its ImageIndex, a relative
 * folder path, a full path under the shared static strBasePath, and the names of the files that go
 * with the node. The constructor builds strNodePath by walking up the parents and reads a CompID
 * or MXID from the tooltip. The properties then classify the node by ImageIndex and pick file
 * names to match. getListItems loads a list.dat table that sits next to the node's tb.dat, caches
 * it in dtListdat, and returns column values that fall in a given range. strBasePath must be set
 * before construction, because strFullPath is fixed in the constructor.
 */
using Interop.Office.Core;
#region using...
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
#endregion
using Solid = SolidWorks.Interop.sldworks;

namespace Interop.Office.Core
{
    internal class TNInfoWeb
    {
        internal string strFullPath = "";
        internal string strNodePath = "";
        internal TreeNode tn = null;
        internal ArrayList arFiles = null;
        internal static string strBasePath = "";
        internal int CompID = 0;
        private int imxid = 0;                 //MXID 在sqlserver数据中的
        internal DataTable dtListdat = null;


        /// <summary>
        /// Nodes with ImageIndex 4, 5 or 6 leave their own name out of the path, so the path points
        /// to the folder that holds them. For root "A", child "B" and a part node "x", strNodePath
        /// is "A\B\". A folder node "C" under "B" gets "A\B\C\". A null node leaves both paths at
        /// their defaults, apart from strBasePath.
        /// </summary>
        internal TNInfoWeb(TreeNode nd)
        {
            tn = nd;
            TreeNode tmpNode = nd;
            if (tmpNode != null)
            {
                string str = "";
                if ((tmpNode.ImageIndex != 4) && (tmpNode.ImageIndex != 5) && (tmpNode.ImageIndex != 6))
                { str = tmpNode.Name + "\\"; }

                while (tmpNode.Parent != null)
                {
                    tmpNode = tmpNode.Parent;
                    str = tmpNode.Name + "\\" + str;
                }
                strNodePath = str;


                // A tooltip such as "CompID:12" sets CompID to 12. A non-numeric tail makes
                // Convert.ToInt32 throw out of the constructor. Going through the MXID setter
                // writes the same "MXID:n" text back to the tooltip.
                if (tn.ToolTipText != null)
                {
                    string stmp = tn.ToolTipText;
                    if (stmp.StartsWith("CompID:"))
                    {
                        //属性名叫 CompID 公司的ID                  
                        stmp = stmp.Substring(stmp.IndexOf(':') + 1);
                        CompID = Convert.ToInt32(stmp);
                    }
                    else if (stmp.StartsWith("MXID:"))
                    {
                        stmp = stmp.Substring(stmp.IndexOf(':') + 1);
                        MXID = Convert.ToInt32(stmp);
                    }
                }

            }


            // strBasePath is read only here, so changing it later does not affect instances that
            // already exist.
            strFullPath = strBasePath + strNodePath;
        }

        /// <summary>
        /// Split always returns at least one element, so this is the first path segment, or "" when
        /// strNodePath is empty.
        /// </summary>
        internal string typeName
        {
            get
            {
                string[] ss = strNodePath.Split(new char[] { '\\' });
                if (ss.Length >= 1)
                {
                    return ss[0];
                }
                else { return ""; }

            }
        }

        internal string compName //公司名称，
        {
            get
            {
                string[] ss = strNodePath.Split(new char[] { '\\' });
                if (ss.Length > 1)
                {
                    return ss[1];
                }
                else { return ""; }

            }
        }

        /// <summary>
        /// Cuts the full path just after the backslash before the first "\md_b", matched without
        /// regard to case. "D:\lib\T\C\md_b1\x\" gives "D:\lib\T\C\". Without that marker, the path
        /// is rebuilt from strBasePath and the first two segments.
        /// </summary>
        internal string compFullPath
        {
            get
            {
                string strCompFullPath = strFullPath;
                int itmp = strCompFullPath.ToLower().IndexOf("\\md_b");
                if (itmp >= 0)
                {
                    strCompFullPath = strCompFullPath.Remove(itmp + 1);
                }
                else//如果没找的_，这种情况是不可能出现的
                {
                    string[] ss = strNodePath.Split(new char[] { '\\' });
                    if (ss.Length > 1)
                    {
                        strCompFullPath = strBasePath + ss[0] + "\\" + ss[1] + "\\";
                    }
                    else { strCompFullPath = ""; }

                }

                return strCompFullPath;
            }

        }
        /// <summary>
        /// Returns the nearest node with ImageIndex 7, starting with this node itself, or null when
        /// no ancestor has it. tn must not be null.
        /// </summary>
        internal TreeNode compNode
        {
            get
            {
                TreeNode tmpNode = tn;
                while (tmpNode.ImageIndex != 7)//公司
                {
                    tmpNode = tmpNode.Parent;
                    if (tmpNode == null) return null;
                }

                if (tmpNode.ImageIndex == 7)//公司
                {
                    return tmpNode;
                }
                return null;

            }
        }

        /// <summary>
        /// The setter needs tn to be non-null, because it also writes "MXID:value" to the node's
        /// tooltip.
        /// </summary>
        internal int MXID
        {
            get
            {
                return imxid;
            }
            set
            {
                tn.ToolTipText = "MXID:" + value.ToString();
                imxid = value;
            }
        }


        /// <summary>
        /// ImageIndex map used by these flags: below 3 is a folder, 3 is a template, 4 is a dat, 5
        /// is a part, 6 is an assembly, 7 is a company, and 10 to 40 is a type. bIsFile covers 3 to
        /// 6.
        /// </summary>
        internal bool bIsCompany
        {
            get
            { return (tn.ImageIndex == 7); }
        }
        internal bool bIsType
        {
            get
            { return (tn.ImageIndex >= 10 && tn.ImageIndex <= 40); }//介绍是10~29，但产品册是37
        }
        internal bool bIsFolder
        {
            get
            { return (tn.ImageIndex < 3); }
        }

        /// <summary>
        /// True when "ddd" and "_" both appear anywhere in the lower-cased name. They do not have
        /// to be next to each other.
        /// </summary>
        internal bool bIsDDD
        {
            get
            {
                string sname = tn.Name.ToLower();
                //两种可能 一种生成的模板名字是ddd，另一种是生产的模板是 1000_ddd.SLDPRT ，由于参考产品结点下有1000\1000_BA_6.SLDPRT，
                //但这种情况极少，所以要判断上_   ，注意SQL的通配符也是_
                return ((sname.IndexOf("ddd") != -1) && (sname.IndexOf("_") != -1));
            }
        }

        internal bool bIsFile
        {
            get
            { return (tn.ImageIndex >= 3 && tn.ImageIndex <= 6); }
        }


        internal bool bIsAsmOrPart
        {
            get
            { return ((tn.ImageIndex == 5) || (tn.ImageIndex == 6)); }
        }
        internal bool bIsAsm
        {
            get
            { return ((tn.ImageIndex == 6)); }
        }
        internal bool bIsPart
        {
            get
            { return ((tn.ImageIndex == 5)); }
        }
        internal bool bIsDat
        {
            get
            { return ((tn.ImageIndex == 4)); }
        }
        internal bool bIsTemplt
        {
            get
            { return ((tn.ImageIndex == 3)); }
        }

        /// <summary>
        /// Assemblies and parts are checked before bIsFile, so they get "&lt;name&gt;.jpg" rather
        /// than "Picture.jpg". A DDD node that is also a company or a file never reaches the bIsDDD
        /// branch.
        /// </summary>
        internal string strPicName
        {
            get
            {
                if (bIsAsmOrPart)
                {
                    return tn.Name + ".jpg";
                }
                else if (bIsCompany)
                {
                    return "logo.jpg";
                }
                else if (bIsFile)
                {
                    return "Picture.jpg";
                }
                else if (bIsDDD)//ddd
                {
                    return "Picture.jpg";
                }
                else if (bIsFolder)
                {
                    return "~PicFolder.jpg";
                }
                else { return ""; }
            }
        }
        internal string strIMGName
        {
            get
            {
                if (bIsAsmOrPart)
                {
                    return "IMG_" + tn.Text;
                }
                else { return "IMG"; }
            }
        }
        //不管是模板dat，装配体或传动件，执行命令时都是在零件图过模板中添加
        internal string strTbdat
        {
            // For a file node, strFullPath is the folder that holds it. A part "P1" therefore maps
            // to "<folder>P1.tb.dat", and a dat node maps to its own name in that folder.
            get
            {
                if (bIsDat)
                { return strFullPath + tn.Name; }
                else if (bIsTemplt)
                { return strFullPath + "tb.dat"; }
                else if (bIsAsmOrPart)
                { return strFullPath + tn.Name + ".tb.dat"; }
                else { return ""; }
            }
        }

        internal string strDotdat
        {
            get
            {
                if (bIsTemplt || bIsDat)
                { return strFullPath + "dot.dat"; }
                else if (bIsAsmOrPart)
                { return strFullPath + tn.Name + ".dot.dat"; }
                else { return ""; }
            }
        }

        internal string strDescA
        {
            get
            {
                return strFullPath + strDescAOnlyName;
            }
        }
        internal string strDescAOnlyName
        {
            get
            {
                if (bIsAsmOrPart || bIsDat)
                {
                    return tn.Name + ".htm";
                }
                else
                {
                    return "descA.htm";
                }
            }
        }

        /// <summary>
        /// Dat and template nodes share the folder's "dot.prtdot". Other file nodes use their own
        /// name. Companies, types and folders get "".
        /// </summary>
        internal string strSldFullName
        {
            get
            {
                if (bIsDat || bIsTemplt)
                { return strFullPath + "dot.prtdot"; }
                else if (bIsFile)
                {
                    return strFullPath + tn.Name;
                }
                else { return ""; }
            }
        }
        internal string strSldOnlyName
        {
            get
            {
                if (bIsDat || bIsTemplt)
                { return "dot.prtdot"; }
                else if (bIsFile)
                {
                    return tn.Name;
                }
                else { return ""; }
            }

        }

        //取得List.Dat中的相应列值，并用半角逗号分开
        internal string getListItems(string colName, string strArea)//strArea可以是:"②③"，“②～③”，“②”都表示大于等于2和小于等于3
        {
            // list.dat is loaded only on the first call and reused afterwards. "C:\x\P1.tb.dat"
            // becomes "C:\x\P1.list.dat". When strTbdat is "" or the file is missing, the result
            // is "" and nothing is cached.
            if (dtListdat == null)
            {
                string cDatFile = System.Text.RegularExpressions.Regex.Replace(strTbdat, "tb\\.dat", "list.dat", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (File.Exists(cDatFile))
                {
                    backMethod bm = new backMethod();
                    bool bResult = false;
                    dtListdat = bm.readDatFileToTB(cDatFile, ref bResult);
                }
                else
                {
                    return "";
                }

            }

            string tmpstr = "";
            float tmpV1, tmpV2;
            tmpV1 = 0; tmpV2 = 10000;
            try
            {
                // The range splits on '~', and the bounds default to 0 and 10000. "2~3" gives 2 to
                // 3, "2" gives 2 to 10000, and "~3" gives 0 to 3. Parsing follows the current
                // culture.
                string[] ss = strArea.Split(new char[] { '~' });
                if (ss.Length >= 1 && ss[0].Length > 0) tmpV1 = Convert.ToSingle(ss[0]);
                if (ss.Length >= 2 && ss[1].Length > 0) tmpV2 = Convert.ToSingle(ss[1]);
                // When the column is missing, nothing is collected and the method returns "".
                if (dtListdat.Columns.Contains(colName))
                {

                    foreach (DataRow dr in dtListdat.Rows)
                    {
                        string s1 = dr[colName].ToString().Trim();
                        if (s1.Length > 0)
                        {
                            // A cell that does not parse throws into the catch. The values
                            // gathered up to that point are still returned.
                            float tmpValue = Convert.ToSingle(s1);
                            if (tmpValue >= tmpV1 && tmpValue <= tmpV2)
                            {
                                tmpstr = tmpstr + s1 + ",";
                            }
                        }

                    }



                }
            }
            catch
            {
                // Only MD or manager users see this alert. Other users just get the partial
                // result.
                if (PSetUp.bIsMD || PSetUp.bIsManager) StringOperate.Alert("管理员提示：读取下拉列表值出错，因为所给的范围有误！");
            }

            // Trailing ASCII and full-width commas are removed. Values 1, 2.5 and 4 with the range
            // "2~3" give "2.5".
            return tmpstr.TrimEnd(new char[] { ',', '，' });


        }
     

    }
}
