/*
 * Drives SolidWorks models from rows of a grid. SetDimension takes each mapped grid value, scales
 * and offsets it, converts its unit, and writes it into a part's named dimension in a chosen
 * configuration; it also suppresses or unsuppresses features flagged in the mapping table.
 * CreateFileAssembly walks the configuration rows of the current tree node's table and moves the
 * tree and grid to each linked part, saving a generated copy of each part into one folder. It then
 * restores the original node, row and combo-box values and creates the assembly, pointing each
 * component at the configuration recorded in the saved grid values. GetDGVCell finds the grid cell
 * holding a given configuration value, and checkIsGear feeds tooth data from the current row into
 * a gear calculation form before building geometry on a named face. The methods share the form's
 * grid, current row index, current tree node and mapping table, so navigation calls change the
 * state the others read.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;

using Excel = Microsoft.Office.Interop.Excel;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Interop.Office.Core
{
	internal partial class fntWebCompany : System.Windows.Forms.Form
	{
		//设置打开的零件的尺寸参数值
		private SolidWorks.Interop.sldworks.ModelDoc2 SetDimension(
			SolidWorks.Interop.sldworks.ModelDoc2 Part, string dotDatPath, string confName)
		{
			// Returns null only for a null part; otherwise the same document comes back after its
			// dimensions are set and it is rebuilt. An empty configuration name leaves the active
			// configuration as it is.
			if (Part == null) return null;

			// A missing configuration is created, then activated, so the later SetSystemValue2
			// calls with swSetValue_InThisConfiguration write into it; the name match is exact and
			// case-sensitive.
			if (confName != "")
			{
				bool hasCfg = false; //创建新配置
				string[] ConfigurationName = (string[])Part.GetConfigurationNames();
				foreach (string s in ConfigurationName)
				{
					if (s == confName) hasCfg = true;
				}
				if (!hasCfg)
				{
					Part.AddConfiguration3(confName, confName, confName + "alter", (int)swConfigurationOptions2_e.swConfigOption_MinFeatureManager);
				}
				Part.ShowConfiguration2(confName);
			}

			// With no mapping rows nothing more is applied, but any configuration switch above has
			// already happened.
			if (dtDim == null || dtDim.Rows.Count == 0) return Part;

			//视情况而定的选项
			bool isXCount = dtDim.Columns.Contains("xcount");
			// Each optional mapping column is tested once here, and its cells are read below only
			// when the flag is set, because indexing a DataRow by a missing column throws.
			bool isAddCount = dtDim.Columns.Contains("addcount");
			bool isAddCol = dtDim.Columns.Contains("addcol");
			bool isAddColx = dtDim.Columns.Contains("addcolx");
			bool isAngle = dtDim.Columns.Contains("isangle");
			bool isSuppress = dtDim.Columns.Contains("suppress");
			bool bRefCol = dtDim.Columns.Contains("refcol");
			bool bSQL = dtDim.Columns.Contains("sql");

			//当系统默认单位为英寸时
			bool bIsInch = false;
			// A failure to read the unit preference only alerts privileged users and leaves
			// bIsInch false.
			try
			{
				//用API接口，判断长度单位是否为英寸
				int val = Part.Extension.GetUserPreferenceInteger(
				   (int)swUserPreferenceIntegerValue_e.swUnitsLinear, (int)swUserPreferenceOption_e.swDetailingNoOptionSpecified);

				//'0=swMM,1=swCM,2=swMETER,3=swINCHES,4=swFEETINCHES
				//用文件设置信息判断是否为英寸
				switch (val)
				{
					case (int)swLengthUnit_e.swINCHES:
						bIsInch = true;
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				if (PSetUp.bIsMD || PSetUp.bIsManager) StringOperate.Alert("迈迪或管理员专用提示：无法判断长度单位是否为英寸：" + ex.Message);
			}

			string str = "";
			// Every value is read from the grid row at rowIndex, and the same row object is
			// written to when a linked .dat table fills cells below.
			System.Windows.Forms.DataGridViewRow row = dgvMain.Rows[rowIndex];
			foreach (DataRow dr in dtDim.Rows)
			{
				//获取尺寸名称和列名
				string FullName = dr["dwgname"].ToString().Trim();
				string colname = dr["colname"].ToString().Trim();
				if (FullName.StartsWith("$属性"))//行没有尺寸
				{
				}
				else
				{
					if (FullName.StartsWith("$属性"))
					{
						continue;
					}
					//行没有尺寸
					if (FullName.Length == 0 || colname.Length == 0) continue;

					//特殊项处理：读配置关联值

					#region 特殊项处理：读配置关联值
					if (FullName.EndsWith("#$"))
					{
						//1、取值转-为配置名
						string filename = FullName.Replace("#$", "") + ".dat";
						//2、取出相应配置名和数据；
						System.Data.DataTable dtCycle = BackDTByFullPath(dotDatPath.Replace("dot.dat", filename));
						// The linked table sits beside dotDatPath, e.g. "gear#$" with
						// ".../dot.dat" loads ".../gear.dat"; it is used only when the mapped grid
						// column exists.
						if (dtCycle != null && dgvMain.Columns.Contains(colname))
						{
							string cfgName = Convert.ToString(row.Cells[colname].Value); //当前配置名
							// Row 0 holds target column names and column 0 holds configuration
							// names, so data starts at index 1 both ways; the first row whose
							// column 0 equals the current cell copies each column j into the grid
							// column named in row 0, column j.
							for (int i = 1; i < dtCycle.Rows.Count; i++)
							{
								if (dtCycle.Rows[i][0].ToString() == cfgName)
								{
									for (int j = 1; j < dtCycle.Columns.Count; j++)
									{
										string colname2 = dtCycle.Rows[0][j].ToString();
										//写行配置内容到对应的各行各列
										row.Cells[colname2].Value = dtCycle.Rows[i][j].ToString();
									}
									break;
								}
							}
						}
						// Rows ending in "#$" only fill other cells and never set a dimension.
						continue;
					}
					#endregion

					if (!dgvMain.Columns.Contains(colname))
					{
						// Messages are collected and shown together in one alert after the loop.
						str += "提示:缺少参数值:[" + colname + "] \n\n";
						continue;
					}

					//自动删除组件
					if (isSuppress)
					{
						// A non-empty suppress cell makes this row a feature switch: s/S
						// suppresses, u/U unsuppresses, any other non-empty grid value skips the
						// row, and an empty grid value falls through to normal dimension handling.
						if (dr["suppress"] != null && dr["suppress"].ToString() != "")
						{
							string suppressVal = row.Cells[colname].Value.ToString();
							if (suppressVal != "")
							{
								// Only the text after the first '@' is selected, e.g.
								// "D1@Boss-Extrude1" selects "Boss-Extrude1".
								if (FullName.IndexOf('@') != -1) FullName = FullName.Substring(FullName.IndexOf('@') + 1); //尺寸名称
								if (suppressVal == "s" || suppressVal == "S")
								{
									Part.ClearSelection2(true);
									Part.Extension.SelectByID2(FullName, "BODYFEATURE", 0, 0, 0, false, 0, null, 0);
									Part.EditSuppress2();
								}
								else if (suppressVal == "u" || suppressVal == "U")
								{
									Part.ClearSelection2(true);
									Part.Extension.SelectByID2(FullName, "BODYFEATURE", 0, 0, 0, false, 0, null, 0);
									Part.EditUnsuppress2();
								}
								continue;
							}
						}
					}

					SolidWorks.Interop.sldworks.Dimension swDimension;
					// Names that Parameter cannot resolve return null and the row is skipped
					// without a message.
					swDimension = (SolidWorks.Interop.sldworks.Dimension)Part.Parameter(FullName);     //找尺寸

					if (swDimension == null)
					{
						continue;
					}

					int isSwType = swDimension.GetType();

					// An integer-typed dimension sets the flag, so the alert appears at most once
					// per call, and only when no assembly temp path is set.
					if (isSwType == (int)swDimensionParamType_e.swDimensionParamTypeInteger)
					{
						if (!isAngle)
						{
							isAngle = true;
							if (strASMTempPath.Length == 0)
							{
								StringOperate.Alert("检测到角度尺寸没有按角度处理：" + FullName);
							}
						}
					}

					//与系统默认长度单位无关
					//    **小数保留位数需要设置为大于设定值，如：螺旋角设置为小数位两位时，螺旋角16.52会被处理为16.5
					string val1 = "0";
					// A null cell leaves "0"; a non-blank result from GetDGVValue for the column
					// replaces the cell value.
					if (row.Cells[colname].Value != null) val1 = row.Cells[colname].Value.ToString();

					//数据传表格GRID中赋值
					string val2 = GetDGVValue(colname);
					if (val2.Trim().Length > 0)
					{
						val1 = val2.Trim();
					}
					//间距问题
					int tmpRowIndex = row.Index;
					// "-1" means take the value from the rows above: values 25, -1, -1 in rows 0
					// to 2 give 25 for row 2. If the walk passes row 0, the value stays "-1".
					while (val1 == "-1")
					{
						tmpRowIndex--;
						if (tmpRowIndex >= 0)
						{
							val1 = dgvMain.Rows[tmpRowIndex].Cells[colname].Value.ToString();
						}
						else
						{
							break;
						}
					}

					// An empty value, or one containing 查询 or 标准, is replaced by the first result
					// of the sql text, with the reference column's cell bound as @refcol; a null
					// result keeps the old value.
					if (bRefCol && dr["refcol"].ToString().Length > 0)
					{
						if (val1 == "" || val1.IndexOf("查询") != -1 || val1.IndexOf("标准") != -1)
						{
							string refCol = dr["refcol"].ToString().Trim();
							string refVal = row.Cells[refCol].Value.ToString();
							if (bSQL)
							{
								string sqlSource = dr["sql"].ToString().Trim();
								object objVal = db2.FirstValue(sqlSource, new string[] { "@" + refCol }, new string[] { refVal });
								//调用查询字符串
								if (objVal != null)
								{
									val1 = objVal.ToString();
								}
							}
						}
					}

					if (val1 == "")
					{
						str += "列[" + colname + "] 的值为空！\n\n";
					}
					else
					{
						double val;
						// Non-numeric text is reported and skipped, while an empty value is only
						// reported.
						if (!double.TryParse(val1, out val))
						{
							str += "列[" + colname + "] 的值不是数值：" + val1 + "\n\n";
							continue;
						}
						//特殊步骤，如弹簧类尺寸有计算关系
						if (isXCount)
						{
							// Adjustments run in this order: multiply by xcount, add addcount,
							// subtract another column's value times addcolx (default 1). For
							// example, 40 with 2, 5, 10 and 0.5 gives 40*2+5-10*0.5 = 80.
							string idr = dr["xcount"].ToString().Trim();
							if (idr != "")
							{
								double tr = System.Convert.ToDouble(idr);
								val *= tr;
							}
						}

						if (isAddCount)
						{
							string idr = dr["addcount"].ToString().Trim();  //值
							if (idr != "")
							{
								double tr = System.Convert.ToDouble(idr);
								val += tr;
							}
						}

						if (isAddCol)
						{
							string idr = dr["addcol"].ToString();  //列
							if (idr != "")
							{
								if (dgvMain.Columns.Contains(idr))
								{
									string v = row.Cells[idr].Value.ToString();
									double t = System.Convert.ToDouble(v);
									double t1 = System.Convert.ToDouble(1);
									if (isAddColx)
									{
										string v1 = dr["addcolx"].ToString();
										t1 = System.Convert.ToDouble(v1);
									}
									val -= t * t1;
								}
							}
						}
						int IsSwType = swDimension.GetType();
						//需要根据单位的类型进行处理
						if (IsSwType == (int)swDimensionParamType_e.swDimensionParamTypeUnknown)  //长度单位时，此处无需计算单位，原数据为Mm，SetSystemValue2函数需要修改为M为单位
						{
							// Grid lengths are millimetres and SetSystemValue2 takes metres, so 25
							// becomes 0.025.
							val = val / 1000;  //转化数据单位由Mm转化成M
						}
						else if (IsSwType == (int)swDimensionParamType_e.swDimensionParamTypeDoubleAngular)   //角度尺寸
						{
							//角度单位处理
							if (val < 1) val *= 1000;  //转化数据单位由Mm转化成M
							// Values below 1 are scaled up by 1000 and values of 1000 or more are
							// scaled down; degrees then become radians, so 30 gives about 0.5236.
							if (val >= 1000) val /= 1000;  //前面处理造成异常
							val = val * Math.PI / 180;  //表中为度，SetSystemValue2 以弧度为单位
						}
						else if (IsSwType == -1) //齿轮：螺旋角
						{
							//齿轮的螺旋角单位处理
							val = val * Math.PI / 180;
						}
						else  //其他
						{
							// Every other dimension type is also divided by 1000.
							val /= 1000;
						}

						swDimension.SetSystemValue2(val, (int)(swSetValueInConfiguration_e.swSetValue_InThisConfiguration));

						// The read-back uses the named configuration and is rounded to four places
						// before comparison with the assigned value times 1000, so assigning 0.025
						// expects 25. Only length dimensions report a mismatch.
						double Value = Math.Round(swDimension.GetValue2(confName), 4);
						double val3 = Math.Round(val * 1000, 4);
						if (Value != val3 && IsSwType == (int)swDimensionParamType_e.swDimensionParamTypeUnknown)
						{
							str += "尺寸【" + swDimension.Name + "】赋值=" + val3.ToString() + "实际=" + Value.ToString() + "，请检查!" + Environment.NewLine;
						}
					}//判断为空
				}//是否为尺寸
			}
			if (str != "") StringOperate.Alert(str);

			//针对特别情况采用的特别赋值操作
			if (dgvMain.Columns.Contains("rebuild##"))
			{
				// The rebuild## cell gives extra rebuild passes, e.g. 3 runs three
				// Rebuild/EditRebuild3 pairs before the final forced rebuild. Convert.ToInt16
				// throws on text that is not an integer.
				object obj = row.Cells["rebuild##"].Value;
				if (obj != null && obj.ToString() != "")
				{
					int ln = System.Convert.ToInt16(obj);
					for (int j = 0; j < ln; j++)
					{
						Part.Rebuild((int)swRebuildOptions_e.swRebuildAll);
						Part.EditRebuild3();
					}
				}
			}

			//强制重建模型
			Part.EditRebuild3();
			Part.Rebuild((int)swRebuildOptions_e.swRebuildAll);
			return Part;
		}

		//制作装配文件并保存
		private SolidWorks.Interop.sldworks.ModelDoc2 CreateFileAssembly()
		{
			// Output goes to a new folder named by the current tick count under the temp path, or
			// to a folder the user picks; cancelling returns null before any grid or tree state
			// changes.
			string strDir = "";
			if (strASMTempPath.Length > 0)
			{
				strDir = strASMTempPath + System.DateTime.Now.Ticks.ToString() + "\\";
				if (!Directory.Exists(strDir)) Directory.CreateDirectory(strDir);
			}
			else
			{
				//选择文件夹
				System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
				folderDialog.Description = "请选择一个文件保存目录! 如果SolidWorks中目前有打开的相同的装配体，请先关闭，否则无法生成新的装配。 ";
				folderDialog.ShowNewFolderButton = true;
				if (folderDialog.ShowDialog() != DialogResult.OK)
				{
					folderDialog.Dispose();
					return null;
				}
				folderDialog.Dispose();
				strDir = folderDialog.SelectedPath + "\\";
			}
			tabCtl.SelectedIndex = 0;

			#region 生成干净，没有数据和自动赋值的文件

			// The current row and node are kept so the grid and tree can be restored after
			// visiting each part.
			int tRowIndex = rowIndex;
			TreeNode tCurrTN = CurrTN;

			//1、获取文档列表
			System.Data.DataTable dtLinkAsm = BackDTByFullPath(CurrTNInfo.strDotdat);
			if (dtLinkAsm == null || dtLinkAsm.Rows.Count == 0) return null;

			//2、当前修改的表格信息
			System.Collections.Hashtable hasData = new System.Collections.Hashtable();
			// Snapshot of the current row keyed by column name. It supplies each part's
			// configuration value below, plus the combo-box values and component configurations
			// restored later.
			for (int col = 0; col < dgvMain.Columns.Count; col++)
			{
				hasData.Add(dgvMain.Columns[col].Name, dgvMain.Rows[rowIndex].Cells[col].Value); //记录一下原来的数据
			}

			//3、取当前零件节点的父节点，准备导航到新保存的各个零件节点
			TreeNode node2 = CurrTN.Parent;
			// Linked parts are looked up among the current node's siblings.
			if (node2 == null) return null;

			int Err = 0;
			int Warn = 0;
			ModelDoc2 swNewFile = null;

			foreach (DataRow row in dtLinkAsm.Rows)
			{
				string idr = row["dwgname"].ToString().Trim();
				if (!idr.StartsWith("$配置@")) continue;

				// For example, "$配置@Shaft<1>" loses its "<1>" and the prefix, and becomes node key
				// "Shaft.sldprt".
				if (idr.IndexOf('<') != -1 && idr.EndsWith(">")) idr = idr.Remove(idr.LastIndexOf('<'));
				idr = idr.Replace("$配置@", "");
				idr += ".sldprt";

				string configName = row["colname"].ToString();
				string drNewCfg = hasData[configName] != null ? hasData[configName].ToString() : "";

				// The key is tried as given, then lower case, then upper case; parts without a
				// node are skipped.
				TreeNode node = node2.Nodes[idr];

				//避免Nodes["key"]操作中，Key区分大小写
				if (node == null) node = node2.Nodes[idr.ToLower()];
				if (node == null) node = node2.Nodes[idr.ToUpper()];

				if (node == null)
				{
					continue;
				}

				// Calling the tree handler reloads the grid for that part, so from here on the
				// grid holds the part's rows, not the assembly's.
				CurrTN = node;
				treeView1_AfterSelect(null, new TreeViewEventArgs(CurrTN));
				dgvMain.Refresh();   //按零件限定了标题内容

				if (dgvMain.Rows.Count == 0)
				{
					//分类下人员误操作
					continue;
				}

				// The row whose configuration cell matches the chosen value is selected, and the
				// selection handler is called directly, as if the user had clicked it.
				DataGridViewCell cell = GetDGVCell(drNewCfg);//按众供产品的配置号查找
				if (cell == null)
				{
					continue;
				}
				dgvMain.ClearSelection();
				dgvMain.Rows[cell.RowIndex].Selected = true;

				dgvMain_SelectionChanged(null, null); //设置行数据，触发列数据等图片相关内容

				dgvMain.Refresh();
				updatePartAndCfgName(null);   //设置模型生成中的数据

				string idrFullPath = strDir + node.Name;   //按树节点设置名称


				string idrNewPartName = strDir + SaveName + ".SLDPRT";

				// The part is generated, saved silently under the tree node's name, then closed by
				// title before the next part is opened.
				swNewFile = CreateFilePrtdot(false, idrFullPath, false, drNewCfg);   //制作保存模型
				if (swNewFile == null)
				{
					continue;
				}
				//另存为不带配置等数据值的新文件夹等于和装配的文件名称保持一致
				swNewFile.SaveAs4(idrFullPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref Err, ref Warn);

				AllData.iSwApp.CloseDoc(swNewFile.GetTitle());
			}

			//3、重新导航到原来装配体种，并恢复所有零件属性
			CurrTN = tCurrTN;
			// Navigating back reloads the assembly's grid, which wipes the previous row values
			// until the loop below puts them back.
			treeView1_AfterSelect(null, new TreeViewEventArgs(CurrTN));
			rowIndex = tRowIndex;

			dgvMain.ClearSelection();
			dgvMain.Rows[rowIndex].Selected = true;
			dgvMain_SelectionChanged(null, null);

			// Only combo-box columns from index 1 get their saved values back, so the assembly row
			// again holds the configuration choices made before navigation.
			for (int i = 1; i < dgvMain.Columns.Count; i++)
			{
				if (dgvMain.Columns[i].GetType() != typeof(DataGridViewComboBoxColumn)) continue;
				dgvMain.Rows[rowIndex].Cells[i].Value = hasData[dgvMain.Columns[i].Name];
			}
			dgvMain.Refresh();
			updatePartAndCfgName(null);   //设置模型生成中的数据


			#endregion

			#region 生成装配
			//4、生成装配
			swNewFile = CreateFilePrtdot(false, strDir + SaveName + ".SLDASM", false, "");    //没有指定配置生成
			// Null here ends the method with an alert asking the user to close files of the same
			// name.
			if (swNewFile == null)
			{
				//要求：如果曾经生成过装配，且模样中零件部存在，但装配文件源文件已经不存在，只能提示客户关闭相应的文件再重试。
				StringOperate.Alert("打开装配体失败！请关闭打开的同名文件后重试！");
				return null;
			}
			AssemblyDoc swAssembly = (AssemblyDoc)swNewFile;

			#region 设置装配的模型数据，再处理压缩问题
			Configuration swConfig = (Configuration)swNewFile.GetActiveConfiguration();
			Component2 ThisRootComponent = (Component2)swConfig.GetRootComponent();
			object[] vComponent = (object[])ThisRootComponent.GetChildren();

			if (vComponent != null && vComponent.Length != 0)
			{
				foreach (object idr in vComponent)
				{
					Component2 swChild = (Component2)idr;
					// Suppressed components are resolved so their referenced configuration can be
					// set, and their earlier state is put back afterwards. If reading that state
					// throws, MyStateIfFlexed stays -1 and nothing is restored.
					bool wasFlexedOrLighweight = swChild.IsSuppressed();
					int MyStateIfFlexed = -1; // initialized
					if (wasFlexedOrLighweight)
					{
						try
						{
							MyStateIfFlexed = swChild.GetSuppression();
							swChild.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved); // what ever it was, resolve it to denote in model data we want to mod
						}
						catch
						{
						}
					}

					//主要问题：-1是SolidWorks中赋予的值，不是用户值
					//重建装配
					string partName = swChild.Name2;
					// Instance names are rewritten to match grid keys: "Shaft-1" becomes
					// "Shaft<1>" and is looked up as 零件代号_Shaft<1>. Suffixes -1 to -99 are tried,
					// stopping once the name ends with '>'.
					for (int n = 1; n < 100; n++)
					{
						string oldK = "-" + n.ToString();
						string newK = "<" + n.ToString() + ">";
						if (partName.EndsWith(oldK))
						{
							partName = partName.Remove(partName.Length - oldK.Length);
							partName += newK;
						}
						//容错判断，处理零件引用的 1-1 型问题
						if (partName.EndsWith(">"))
						{
							//已找到带配置名的构件，不作修改
							break;
						}
					}
					if (hasData.ContainsKey("零件代号_" + partName))
					{
						swChild.ReferencedConfiguration = hasData["零件代号_" + partName].ToString();
					}
					if (wasFlexedOrLighweight && MyStateIfFlexed != (-1))
					{
						swChild.SetSuppression2(MyStateIfFlexed);
					}
				}
			}
			#endregion
			// The assembly is rebuilt both ways and then saved in place.
			swNewFile.EditRebuild3(); //旧结构的装配体模型，需要重新命令重建
			swNewFile.Rebuild((int)swRebuildOptions_e.swRebuildAll);
			swNewFile.Save();
			#endregion
			return swNewFile;
		}

		//形成数据集合，供从表格添加操作功能使用
		private DataGridViewCell GetDGVCell(string strVal)
		{
			// Search order is column 0, then 配置名, 规格 and 代号 when they sit at an index above 0; the
			// fifth slot stays -1 and is skipped. The first cell, top to bottom within a column,
			// whose text equals strVal is returned; null if none matches.
			int[] cols = new int[] { 0, -1, -1, -1, -1 };

			if (dgvMain.Columns.Contains("配置名"))
			{
				int v = dgvMain.Columns["配置名"].Index;
				if (v > 0) cols[1] = v;
			}
			if (dgvMain.Columns.Contains("规格"))
			{
				int v = dgvMain.Columns["规格"].Index;
				if (v > 0) cols[2] = v;
			}
			if (dgvMain.Columns.Contains("代号"))
			{
				int v = dgvMain.Columns["代号"].Index;
				if (v > 0) cols[3] = v;
			}
			foreach (int cur in cols)
			{
				if (cur < 0)
				{
					continue;
				}
				for (int i = 0; i < dgvMain.Rows.Count; i++)
				{
					//按众供产品的配置号查找
					DataGridViewCell cl = dgvMain.Rows[i].Cells[cur];
					if (cl != null && cl.Value != null && cl.Value.ToString() == strVal)
					{
						return cl;
					}
				}
			}
			return null;
		}

		//根据 check1 按齿轮程序处理
		private void checkIsGear(ModelDoc2 swPart)
		{
			if (swPart == null) return;
			if (dgvMain.Columns["齿数"] == null || dgvMain.Columns["模数"] == null) return;

			DataGridViewRow Row = dgvMain.Rows[rowIndex];
			double z = System.Convert.ToDouble(Row.Cells["齿数"].Value);
			double m = System.Convert.ToDouble(Row.Cells["模数"].Value);
			// x is fixed at 500 and passed as B1 or B2; h starts at 450, and a readable 齿宽 cell
			// replaces it, with conversion errors ignored.
			double x = 500;
			double h = 450;
			try
			{
				if (dgvMain.Columns.Contains("齿宽") && Row.Cells["齿宽"].Value != null)
				{
					h = System.Convert.ToDouble(Row.Cells["齿宽"].Value);
				}
			}
			catch
			{
			}
			string strB = "";
			string strBName = "螺旋角";
			// Column names with a "##" suffix are preferred when present.
			if (dgvMain.Columns.Contains("螺旋角##")) strBName = "螺旋角##";
			if (dgvMain.Columns.Contains(strBName) && Row.Cells[strBName].Value != null)
				strB = Row.Cells[strBName].Value.ToString();
			bool isLH = true;
			string strHName = "旋向";
			if (dgvMain.Columns.Contains("旋向##")) strHName = "旋向##";
			if (dgvMain.Columns.Contains(strHName) && Row.Cells[strHName].Value != null)
			{
				// The hand is left when the cell text contains 左; a missing column or cell keeps
				// true.
				isLH = (Row.Cells[strHName].Value.ToString().IndexOf('左') != -1);
			}
			bool isGearOut = true; //外齿轮
			PartDoc swPartDoc = (PartDoc)swPart;
			// An external gear is chosen when the face PlaneGear exists. Otherwise both
			// PlaneGearIn and PlaneGearIn2 must exist, or the method returns before touching the
			// model.
			Entity gearEntity = (Entity)swPartDoc.GetEntityByName("PlaneGear", (int)swSelectType_e.swSelFACES);

			//如果这两名称中有一个存在，且和模具速度应用中的Solidworks文件对应，则不需要修改软件运行程序
			Entity gearInEntity = null;   //应尽量避免使用硬编码处理问题
			if (gearEntity == null)
			{
				isGearOut = false;
				gearEntity = (Entity)swPartDoc.GetEntityByName("PlaneGearIn", (int)swSelectType_e.swSelFACES);
				gearInEntity = (Entity)swPartDoc.GetEntityByName("PlaneGearIn2", (int)swSelectType_e.swSelFACES);
				if (gearEntity == null || gearInEntity == null) return;
			}

			// A sketch is opened on the selected gear face and the view is turned to face it.
			swPart.ClearSelection2(true);
			gearEntity.Select4(false, null);
			swPart.InsertSketch2(true);
			swPart.ShowNamedView2("*正视于", 0);
			frmExpert_1 frmExpert = new frmExpert_1();    //创建面孔实体
			frmExpert.Trans.Type = isGearOut;

			// An internal gear fills the Z2/B2 inputs and an external gear fills Z1/B1.
			if (!isGearOut)
			{
				frmExpert.numZ2.Value = System.Convert.ToDecimal(z);
				frmExpert.Trans.Z2 = System.Convert.ToDouble(z);
				frmExpert.Trans.B2 = x;
			}
			else
			{
				frmExpert.numZ1.Value = System.Convert.ToDecimal(z);
				frmExpert.Trans.Z1 = System.Convert.ToDouble(z);
				frmExpert.Trans.B1 = x;
			}
			if (strB != "")
			{
				frmExpert.Trans.B = System.Convert.ToDouble(strB);
			}
			else
			{
				frmExpert.Trans.B = 0.0;
			}
			frmExpert.Trans.Dir = isLH;
			frmExpert.Trans.M = m;
			// The load handler runs on the values set above before the gear object is taken. Da
			// and Df are copied onto it before btnCalculate_Click, and the gear, part and faces
			// then go to JKX.
			frmExpert.frmExpert_Load(null, null);

			gear curGear;
			if (isGearOut)
			{
				curGear = frmExpert.Trans.G1;
				curGear.Da = frmExpert.Trans.Da1; //User Data
				curGear.Df = frmExpert.Trans.Df1; //User Data
			}
			else
			{
				curGear = frmExpert.Trans.G2;
				curGear.Da = frmExpert.Trans.Da2; //User Data
				curGear.Df = frmExpert.Trans.Df2; //User Data
			}

			frmExpert.btnCalculate_Click(null, null);

			JKX(curGear, swPart, gearEntity, gearInEntity);  //创建齿轮实体
		}
	}
}
