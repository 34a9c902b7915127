/*
 * Holds one attribute row of the material-list editor, filled from a DataRow whose columns may or
 * may not be present. setInfoByRow copies each known column into its field only when the table has
 * that column, so missing columns keep the constructor's or earlier values. The list text in strLB
 * is packed with '#' separators, and the read-only properties below split it on demand to give the
 * default value, the default index and the linked attributes. Rows named "名称", "标准" and "规格" also
 * set the static Link fields, which every instance shares, so the last such row loaded wins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace PipeFittings.Tools
{
    class DGVRowInfo
    {

        #region 将AttName中含'#'等字符的字符去除
        /// <summary>
        /// Characters stripped from both ends of AttName to build AttUserName when the table has no
        /// "用户名称" column; for example "#DN$" becomes "DN".
        /// </summary>
        internal char[] carr = { '#', '@', '$' };
        #endregion

        #region 变量
        /// <summary>
        /// 是否被编辑过(原来数据库中的属性完全没有，则料表编写工具写入)
        /// </summary>
        internal bool ReWriteAtt = false;
        /// <summary>
        /// 属性代码
        /// </summary>
        internal string AttName = "";
        /// <summary>
        /// 属性的用户不可配置，所以属性名也不可配置
        /// 这样的话，就需要额外的配置一个“属性用户名”
        /// </summary>
        internal string AttUserName = "";
        /// <summary>
        /// 属性数值
        /// </summary>
        internal string AttValue = "";
        /// <summary>
        /// 属性默认值，即来自于倒入属性的数值
        /// </summary>
        internal string DefValue = "";

        /// <summary>
        /// 这个是测试用的
        /// </summary>
        internal string SWAtt = "";
        /// <summary>
        /// 字段:用于写入料单表格的字段
        /// </summary>
        internal string strZD = "";
        /// <summary>
        /// 料单表格:料单编写工具分左右表格,这个属性即为标斜料单中的左右表格属性
        /// </summary>
        internal string strBG = "";
        /// <summary>
        /// 分组名称，料单表格显示的字段:组名属性值-属性名
        /// </summary>
        internal string GroupName = "";
        /// <summary>
        /// 级别:数字越小,级别越高
        /// </summary>
        internal string strJB = "";

        /// <summary>
        /// 列表:属性可选择的属性列表
        /// 分为三部分：
        /// 1、列表属性的值--存在the属性列表 
        /// 2、属性默认值--存在the属性列表 
        /// 3、二级属性，当选择某一个值的时候，一定会改变的属性	--存在数据库
        /// </summary>
        internal string strLB = "";

        /// <summary>
        /// 物料表中的名称栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal string InName = null;
        /// <summary>
        /// 物料表中的标准栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal string InStand = null;
        /// <summary>
        /// 物料表中的规格栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal string InStyle = null;

        /// <summary>
        /// 用于PPT转换
        /// 这个值可以有，默认就是True
        /// 只有当启用了通用设定（所有配置为不PPT）这个才有用。
        /// 
        /// 这个只输出到料单（PPT（InPPt）或者非PPT）
        /// </summary>
        internal bool InPPt = false;

        /// <summary>
        /// 用于PPT转换
        /// 这个值必须有,默认是False,即不启用
        /// 
        /// 这个根据料单是否输出到PPT判断
        /// </summary>
        internal bool InPPtGeneral = false;

        /// <summary>
        /// 主要用于属性栏中
        /// </summary>
        internal bool bHidden = false;

        /// <summary>
        /// 物料编码列
        /// </summary>
        internal string BMCodeCol = "";

        /// <summary>
        /// 临时数据1
        /// </summary>
        internal string TempData1 = "";
        /// <summary>
        /// 临时数据2
        /// </summary>
        internal string TempData2 = "";
        /// <summary>
        /// 临时数据3
        /// </summary>
        internal string TempData3 = "";
        /// <summary>
        /// 临时数据4
        /// </summary>
        internal string TempData4 = "";
        #endregion

        /// <summary>
        /// 构造函数1
        /// </summary>
        internal DGVRowInfo(string AttName)
        {
            // Both names start equal, which is the condition setInfoByRow checks before it reads
            // the name columns, so a later row can still replace them.
            this.AttName = AttUserName = AttName;
        }
        /// <summary>
        /// 构造函数2
        /// </summary>
        internal DGVRowInfo(DataRow dr)
        {
            // Fields start at their defaults, where AttName and AttUserName are both empty and
            // therefore equal, so the row's name columns are read.
            this.setInfoByRow(dr);
        }
        /// <summary>
        /// 根据dr的值（且是否存在列,存在值）给informclass赋值
        /// </summary> 
        internal void setInfoByRow(DataRow dr)
        { 
            // A null row leaves every field unchanged.
            if (dr == null)
                return;

            DataTable dt = dr.Table; 
            // Names are only read from the row while AttName and AttUserName are still equal; once
            // they differ, for example after a non-empty "用户名称" was applied, later calls keep both
            // names as they are.
            if (this.AttName != this.AttUserName)
            {
            }
            else
            {
                // The "属性" column wins over "colname"; if the table has neither, the names keep
                // their current values.
                if (dt.Columns.Contains("属性"))
                {
                    AttUserName = AttName = dr["属性"].ToString().Trim();
                }
                else
                    if (dt.Columns.Contains("colname"))
                    {
                        AttUserName = AttName = dr["colname"].ToString().Trim();
                    }

                // A non-empty user name replaces the display name; an empty cell leaves
                // AttUserName equal to the trimmed AttName, with the carr characters not stripped.
                if (dt.Columns.Contains("用户名称"))
                {
                    string strUserName = dr["用户名称"].ToString().Trim();
                    if (strUserName.Length > 0)
                    {
                        AttUserName = strUserName;
                    }
                }else
                {
                    // Without a user-name column, the display name is AttName with any leading or
                    // trailing '#', '@' or '$' removed.
                    AttUserName = AttName.TrimStart(carr).TrimEnd(carr);
                    AttUserName = AttName.TrimStart(carr).TrimEnd(carr);
                }
            }


            if (dt.Columns.Contains("数值"))
            {
                this.AttValue = dr["数值"].ToString().Trim(); 
                // Values starting with "sw-" in any letter case, such as "SW-Length", are moved to
                // SWAtt, and AttValue is left empty.
                if (this.AttValue.ToLower().StartsWith("sw-"))
                {
                    this.SWAtt = this.AttValue;
                    this.AttValue = "";
                }
                // DefValue is only filled while it is empty, so the first row loaded into this
                // object fixes the default and later calls keep it; an "sw-" value leaves it empty
                // here, so a later call can still fill it.
                if (this.DefValue.Length == 0)
                {
                    this.DefValue = this.AttValue;
                }
            }
            // Each of these columns is copied only if present; a missing column keeps the field's
            // previous text.
            if (dt.Columns.Contains("字段")) strZD = dr["字段"].ToString().Trim();
            if (dt.Columns.Contains("表格")) strBG = dr["表格"].ToString().Trim();
            if (dt.Columns.Contains("GroupName")) GroupName = dr["GroupName"].ToString().Trim();
            if (dt.Columns.Contains("级别")) strJB = dr["级别"].ToString().Trim();
            if (dt.Columns.Contains("列表")) strLB = dr["列表"].ToString().Trim();

            // InName, InStand and InStyle use the same mapping: "S" becomes a single space, "N"
            // becomes an empty string, other text is kept, and an empty cell gives null (DBNull
            // also converts to an empty string). A missing column leaves the field as it was.
            if (dr.Table.Columns.Contains("InName"))
            {
                object obj = dr["InName"];
                if (obj != null && obj.ToString().Length > 0)
                {
                    this.InName = obj.ToString();
                    if (this.InName == "S") this.InName = " ";
                    if (this.InName == "N") this.InName = "";

                }
                else
                {
                    this.InName = null;
                }

            }

            if (dr.Table.Columns.Contains("InStand"))
            {
                object obj = dr["InStand"];
                if (obj != null && obj.ToString().Length > 0)
                {
                    this.InStand = obj.ToString();
                    if (this.InStand == "S") this.InStand = " ";
                    if (this.InStand == "N") this.InStand = "";

                }
                else
                {
                    this.InStand = null;
                }

            }

            if (dr.Table.Columns.Contains("ReWriteAtt"))
            {
                object obj = dr["ReWriteAtt"];
                if (obj != null && obj.ToString().Length > 0)
                {
                     // Convert.ToBoolean accepts a bool value or the text "True"/"False"; any
                     // other text throws FormatException.
                     ReWriteAtt = Convert.ToBoolean(obj);
                }
            }
             

            if (dr.Table.Columns.Contains("InStyle"))
            {
                object obj = dr["InStyle"];
                if (obj != null && obj.ToString().Length > 0)
                {
                    this.InStyle = obj.ToString();
                    if (this.InStyle == "S") this.InStyle = " ";
                    if (this.InStyle == "N") this.InStyle = "";
                }
                else
                {
                    this.InStyle = null;
                }

            }

            // Only rows with these three names touch the shared static Link fields: each first
            // resets its field to null, then applies the same S/N mapping to the "LinkSymbol"
            // cell.
            if (this.AttName == "名称")
            {
                DGVRowInfo.LinkName = null;
                if (dr.Table.Columns.Contains("LinkSymbol"))
                {
                    object obj = dr["LinkSymbol"];
                    if (obj != null && obj.ToString().Length > 0)
                    {
                        DGVRowInfo.LinkName = obj.ToString();
                        if (DGVRowInfo.LinkName == "S") DGVRowInfo.LinkName = " ";
                        if (DGVRowInfo.LinkName == "N") DGVRowInfo.LinkName = "";
                    }
                }
            }
            else if (this.AttName == "标准")
            {
                DGVRowInfo.LinkStand = null;
                if (dr.Table.Columns.Contains("LinkSymbol"))
                {
                    object obj = dr["LinkSymbol"];
                    if (obj != null && obj.ToString().Length > 0)
                    {
                        DGVRowInfo.LinkStand = obj.ToString();
                        if (DGVRowInfo.LinkStand == "S") DGVRowInfo.LinkStand = " ";
                        if (DGVRowInfo.LinkStand == "N") DGVRowInfo.LinkStand = "";
                    }
                }
            }
            else if (this.AttName == "规格")
            {
                DGVRowInfo.LinkStyle = null;
                if (dr.Table.Columns.Contains("LinkSymbol"))
                {
                    object obj = dr["LinkSymbol"];
                    if (obj != null && obj.ToString().Length > 0)
                    {
                        DGVRowInfo.LinkStyle = obj.ToString();
                        if (DGVRowInfo.LinkStyle == "S") DGVRowInfo.LinkStyle = " ";
                        if (DGVRowInfo.LinkStyle == "N") DGVRowInfo.LinkStyle = "";
                    }
                }
            }

            // InPPtGeneral is only considered when InPPt is true, and this method only ever sets
            // it to true; a false or empty cell leaves its earlier value.
            if (dt.Columns.Contains("InPPt"))
            {
                string aa = dr["InPPT"].ToString();
                if (aa.Length > 0)
                {
                    this.InPPt = Convert.ToBoolean(dr["InPPt"]);
                    if (this.InPPt)
                    {
                        if (dr.Table.Columns.Contains("InPPtGeneral"))
                        {
                            object objInPPtGeneral = dr["InPPtGeneral"];
                            if (objInPPtGeneral != null && objInPPtGeneral.ToString() != "" && (Boolean)dr["InPPtGeneral"] == true)
                            {
                                InPPtGeneral = true;
                            }
                        }
                    } 
                } 
            }

            if (dr.Table.Columns.Contains("BMCodeCol"))
            {
                this.BMCodeCol = dr["BMCodeCol"].ToString().Trim(); ;
            }


            if (dr.Table.Columns.Contains("Hidden"))
            {
                // Any non-empty text sets bHidden because the text itself is not parsed, so
                // "False" also counts as hidden.
                bHidden = dr["Hidden"].ToString().Length > 0;
            }
        }



        /// <summary>
        /// 返回列表按'#'分割后的数组
        /// </summary>
        internal string[] arrLB
        {
            get
            {
                // Splits strLB on every '#' and keeps empty parts, so "A,B#B#1#X,Y" gives four
                // items and an empty strLB gives one empty item. The properties below split again
                // on each access.
                return this.strLB.Split(new char[] { '#' }); 
            }
        }
        /// <summary>
        /// 是不是数据库中读取PPT数据
        /// </summary>
        internal bool bLBisPPTData
        {
            get
            {
                // These prefix checks look at the raw strLB, so the marker character stays part of
                // arrLB[0].
                return this.strLB.StartsWith("$"); 
            }
        }
        /// <summary>
        /// 是不是树形结构
        /// </summary>
        internal bool bLBisTreeNode
        {
            get
            {
                return this.strLB.StartsWith("↑");
            }
        }
        /// <summary>
        /// 是不是款式
        /// </summary>
        internal bool bLBisStyle
        {
            get
            {
                return this.strLB.StartsWith("@");
            }
        }

        /// <summary>
        /// 用于搜索关联属性的值
        /// 如果系统未能取得，则返回null
        /// </summary>
        internal ArrayList arLBUpdatePPts
        {
            get
            {
                // The fourth '#' item lists linked attribute names separated by commas. With
                // "A,B#B#1#X,Y" this returns X and Y; with fewer than four items or an empty
                // fourth item it returns null.
                if (arrLB.Length > 3 && arrLB[3].Length > 0)
                {
                    ArrayList ar = new ArrayList();
                    ar.AddRange(arrLB[3].Split(new char[] { ',' }));
                    return ar; 
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// 返回列表中的默认值，第二个值
        /// 如果系统未能取得，则返回空字符串
        /// </summary>
        internal string DefLBVal
        {
            get
            {
                string[] arrLB = this.arrLB;
                // With "A,B#B#1#X,Y" this returns "B"; a strLB without any '#' returns an empty
                // string.
                if (arrLB.Length > 1)
                {
                    return arrLB[1];
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 返回列表中的默认索引第三个值
        /// 如果系统未能取得，则返回-1
        /// </summary>
        internal int DefLBIndex
        {
            get
            {
                int returnIndex = -1;
                string[] arrLB = this.arrLB;
                // The third item is parsed as a 16-bit integer, so "1" gives 1. Text that is not a
                // number, or is outside -32768..32767, is swallowed by the catch and -1 is
                // returned.
                if (arrLB.Length > 2 && arrLB[2].Length > 0)
                {
                    try
                    {
                        returnIndex = Convert.ToInt16(arrLB[2]);
                    }
                    catch
                    { }
                }
                return returnIndex;
            }
        }

        /// <summary>
        /// 返回物料表中的名称栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal bool bInName
        {
            get
            {
                // True for "S" (stored as a space) and for ordinary text; false for "N" (stored as
                // empty) and for an empty or missing cell (null).
                return this.InName != null && this.InName.Length > 0;
            }
        }
        /// <summary>
        /// 返回物料表中的标准栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal bool bInStand
        {
            get
            {
                return this.InStand != null && this.InStand.Length > 0;
            }
        }
        /// <summary>
        /// 返回物料表中的规格栏
        /// 设置为“N”时，代表不显示，为“S”表示显示为空格
        /// </summary>
        internal bool bInStyle
        { 
            get
            {
                return this.InStyle != null && this.InStyle.Length > 0;
            }
        }


        /// <summary>
        /// Shared by every instance and written only by setInfoByRow for the "名称", "标准" and "规格"
        /// rows, holding the mapped "LinkSymbol" text or null.
        /// </summary>
        internal static string LinkName = null;
        internal static string LinkStand = null;
        internal static string LinkStyle = null;
    }
}
