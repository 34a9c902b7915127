/*
 * Loads a .dat file into a DataTable through backMethod, shows it in one DataGridView, lets the
 * user edit rows and reshape columns, and writes the table back to the same path. Each column
 * change edits the bound DataTable first and then goes through ReBindDGV, which detaches and
 * reattaches the grid so it regenerates its columns from the table. FilePath and bSaveAsOnlyReg
 * are shared between opening and saving: the read fills both, and the save uses them to pick the
 * target and the encoding step. Most handlers cast DataSource to DataTable, so they depend on a
 * file having been opened successfully.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using Interop.Office.Core;
 
 
namespace ZFileType
{
    internal class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Path of the loaded file. Saving only happens when it ends with ".dat", so the initial
        /// empty value keeps save a no-op.
        /// </summary>
        string FilePath = "";
        /// <summary>
        /// Filled by readDatFileToTB through ref. At save, true selects mAdd2 and false selects
        /// mAdd.
        /// </summary>
        bool bSaveAsOnlyReg = false;
        /// <summary>
        /// Only stores the path. The file is read when Load fires, after the grid exists.
        /// </summary>
        internal MainForm(string strpath)
        {
            InitializeComponent();
            FilePath = strpath;
        }


        private void Form1_Load(object sender, EventArgs e)
        {

            // OpenAFile returns quietly on a missing or non-.dat path, which leaves the grid
            // unbound.
            OpenAFile(FilePath);   
            // Applied even when OpenAFile returned early.
            dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The right-click tools are attached only when one of these PSetUp flags is set.
            // Otherwise the grid has no context menu.
            if (PSetUp.bIsMD || PSetUp.bIsManager) dgvMain.ContextMenuStrip = contextMenuStrip1;
         }

        private void toolStripBtnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The "all files" filter allows picking other extensions, but OpenAFile ignores them.
            openFileDialog1.Filter = "dat files (*.dat)|*.dat|所有文件 (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OpenAFile(openFileDialog1.FileName);
            }
        }
        internal void OpenAFile(string fullPath)
        {
            // The extension test is case-insensitive, so "A.DAT" is accepted. On rejection
            // FilePath keeps its previous value.
            if (!File.Exists(fullPath) || !fullPath.ToLower().EndsWith(".dat")) return;
            FilePath = fullPath;
            int bRegKey = 0 ;

            // The flag starts false for each file. The read below may change it through ref.
            bSaveAsOnlyReg = bRegKey == 2;
            backMethod bk = new backMethod ();
            DataTable dt = bk.readDatFileToTB(FilePath, ref bSaveAsOnlyReg);
            this.dgvMain.Rows.Clear();
            this.dgvMain.Columns.Clear();
            // ReBindDGV hides the "注册提示:" column if the read produced one.
            ReBindDGV(dt);
        }

        //绑定表格，注册提示列不显示：打开文件时，以及表的列插入、删除、改名或移动后（Mono 的表格不随之更新）
        private void ReBindDGV(DataTable dt)
        {
            // Clearing DataSource first makes the grid drop its columns and regenerate them from
            // dt. Autosizing is off while binding and is restored afterwards, so columns are sized
            // to the new cells.
            this.dgvMain.DataSource = null;
            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.dgvMain.DataSource = dt;
            this.dgvMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The indexer would give null for an absent column, so the column is checked before it
            // is hidden.
            if (dgvMain.Columns.Contains("注册提示:"))
            {
                dgvMain.Columns["注册提示:"].Visible = false;
            }
        }

        #region 菜单

        private void toolStripSave_Click(object sender, EventArgs e)
        {
            if (FilePath.ToLower().EndsWith(".dat"))
            {
                var currentTableData = (DataTable)dgvMain.DataSource;
                // The grid count includes the new-row placeholder, so 1 is subtracted. For
                // example, 6 grid rows against 4 table rows gives 4 < 5: a typed row not yet
                // committed to the table, which triggers the alert.
                if(currentTableData.Rows.Count < dgvMain.Rows.Count  -1 )
                {
                    StringOperate .Alert ( "没有完全保存，请点击其他地方后重试！" );
                }
                var rbackMethod = new backMethod();
                // The table is turned into a string, transformed by one of two methods chosen by
                // the flag from the read, then written to FilePath.
                string strdata = rbackMethod.ChangeTBToString(currentTableData);
                if (this.bSaveAsOnlyReg)
                {
                    strdata = rbackMethod.mAdd2(strdata);
                }
                else
                {
                  strdata = rbackMethod.mAdd (strdata );
                }
                rbackMethod.WriteTextFileCreate(FilePath, strdata, null);
            }
        }

        private void toolStripSave_ButtonClick(object sender, EventArgs e)
        {

        }
        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected, when the selection is the placeholder row, or
            // when the row has no bound DataRow.
            if (dgvMain.SelectedRows.Count <= 0 || dgvMain.SelectedRows[0].IsNewRow || dgvMain.SelectedRows[0].DataBoundItem == null) return;
            DataGridViewRow currentRow = dgvMain.SelectedRows[0];
            DataRow dataRow = ((DataRowView)currentRow.DataBoundItem).Row;
            // Rows.Remove takes the row out of the table at once (unlike Delete, which only marks
            // it). The grid follows through binding.
            dataRow.Table.Rows.Remove(dataRow);
            // Drops any edit pending in the grid on the removed row.
            dgvMain.CancelEdit();
        }
        private void 添加行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // By default the index is the placeholder's, which equals the table row count. With 5
            // grid rows, the index is 4 and the new row is appended after the 4 data rows.
            int rowIndex = dgvMain.Rows.Count - 1;
            if (dgvMain.SelectedRows.Count > 0)
            {
                DataGridViewRow currentRow = dgvMain.SelectedRows[0];
                rowIndex = currentRow.Index;
            }
            var currentTableData = (DataTable)dgvMain.DataSource;
            var newRow = currentTableData.NewRow();

            // With a selection, the empty row takes the selected row's index and pushes that row
            // down by one.
            currentTableData.Rows.InsertAt(newRow, rowIndex);
            dgvMain.Update();
        }
        private void 删除列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            // Grid column index is used as the DataTable ordinal. This holds because ReBindDGV
            // regenerates grid columns in table order; a user drag only changes DisplayIndex.
            int colIndex = currentCell.ColumnIndex;
            DataTable data = (DataTable)dgvMain.DataSource;
            // Unbinds before the schema change; ReBindDGV binds again.
            this.dgvMain.DataSource = null;
            data.Columns.RemoveAt(colIndex);
            ReBindDGV(data);
            this.dgvMain.Refresh();
        }
        /// <summary>
        /// 在选中列的位置插入新列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 插入列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;
            InputStr inputStr = new InputStr(new string[] { "" });
            if (inputStr.ShowDialog() == DialogResult.OK)
            {
                string colName = inputStr.comboBox1.Text;
                DataTable data = (DataTable)dgvMain.DataSource;
                // The check is done before unbinding, so a rejected name leaves the grid
                // untouched.
                if (data.Columns.Contains(colName))
                {
                    StringOperate.Alert("此列名已经存在,无法插入!");
                    inputStr.Dispose();
                    return;
                }
                this.dgvMain.DataSource = null;
                data.Columns.Add(colName, typeof(string ));
                // The column is added last and then moved to the selected ordinal. The selected
                // column and those after it shift right: inserting at 2 in five columns moves old
                // column 2 to 3.
                data.Columns[data.Columns.Count - 1].SetOrdinal(colIndex);
                ReBindDGV(data);
                this.dgvMain.Refresh();
            }
            inputStr.Dispose();
        }
        private void 插入重建次数列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fixed column name. The column is added at the end only if absent; otherwise it is
            // reused.
            string colName = "rebuild##";
            DataTable data = (DataTable)dgvMain.DataSource;
            if (!data.Columns.Contains(colName))
            {
                data.Columns.Add(colName, typeof(string ));
            }
            var tsmenu  = sender as ToolStripMenuItem;
            // The clicked item's text ("1" to "4") is written into every existing row, replacing
            // earlier values.
            string text = tsmenu.Text;
        
            foreach (DataRow dr in data.Rows)
            {
                dr["rebuild##"] = text;
            }
             
            ReBindDGV(data);
            this.dgvMain.Refresh();
        }
        /// <summary>
        /// 在末尾添加特定列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xcountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Text is the column name unless the item has a Tag. The Tag holds the real name:
            // "编码", "Visible" or "Enable".
            var tsmenu  = sender as ToolStripMenuItem;
            string colName = tsmenu.Text;
            DataTable data = (DataTable)dgvMain.DataSource;
            // If the column already exists, nothing is added and only the rebind runs.
            if (!data.Columns.Contains(tsmenu.Tag != null ? tsmenu.Tag.ToString() : colName))
            {
                // The "true"/"false" items build a bool column named by their Tag, filled with
                // that value in every existing row. For example, falseToolStripMenuItem2 gives a
                // "Visible" column of false values. These items all carry a Tag.
                if(colName == "true" || colName == "false")
                {
                    bool b = Convert.ToBoolean(colName);
                    colName = tsmenu.Tag .ToString ();
                    data.Columns.Add(colName, typeof(bool));
                    data.Columns[colName].ReadOnly = false;
                    foreach (DataRow dataRow in data.Rows)
                    {
                        dataRow [colName] = b ;
                    }
                }
                else
                {
                    if (tsmenu .Tag != null)
                    {
                        colName = tsmenu.Tag.ToString();
                    }
                    // Other items give an empty string column at the end of the table.
                    data.Columns.Add(colName, typeof(string ));
                }
            }
            ReBindDGV(data);
            this.dgvMain.Refresh();
        }
        /// <summary>
        /// 把选中的列的属性设为隐藏  ##
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置列的属性为隐藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;
            string columnName = dgvMain.Columns[colIndex].Name;
            // Toggles a two-character suffix: "长度" becomes "长度##", and "长度##" or "长度@@" becomes
            // "长度". "@@" can be removed here but is never added.
            if (!columnName.EndsWith("##") && !columnName.EndsWith("@@"))
            {
                columnName = columnName + "##";
            }
            else
            {
                columnName = columnName.Substring(0, columnName.Length - 2);
            }
            var data = (DataTable)dgvMain.DataSource;
            var tableViewColumn = data.Columns[colIndex];
            // Caption and ColumnName are set together on the table column. The rebind then shows
            // the new header.
            tableViewColumn.Caption = tableViewColumn.ColumnName = columnName;
            ReBindDGV(data);
            dgvMain.Refresh();
        }
        private void 设置此列的属性为加入到零件属性中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;
            string columnName = dgvMain.Columns[colIndex].Name;
            // Toggles one leading "#": "长度" becomes "#长度", and "#长度" becomes "长度". Only one "#" is
            // stripped, so "##x" becomes "#x".
            if (columnName.StartsWith("#"))
            {
                columnName = columnName.Substring(1);
            }
            else
            {
                columnName = "#" + columnName;
            }

            var data = (DataTable)dgvMain.DataSource;
            var tableViewColumn = data.Columns[colIndex];
            tableViewColumn.Caption = tableViewColumn.ColumnName = columnName;
            ReBindDGV(data);
            dgvMain.Refresh();
        }
        /// <summary>
        /// 修改列名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改列名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;

            // The dialog is seeded with the current column name.
            InputStr inputStr = new InputStr (new string [] { dgvMain.Columns[colIndex].Name });
            inputStr.groupSelect.Enabled = false;
            if (inputStr.ShowDialog() == DialogResult.OK)
            {
                string colName = inputStr.comboBox1.Text;
                var data = (DataTable)dgvMain.DataSource;
                // A match is allowed when it is this same column, so confirming the unchanged name
                // passes.
                if (data.Columns.Contains(colName) && data.Columns.IndexOf(colName) != colIndex)
                {
                    StringOperate.Alert("此列名已经存在,无法修改!");
                    inputStr.Dispose();
                    return;
                }
                var tableViewColumn = data.Columns[colIndex];
                tableViewColumn.Caption = tableViewColumn.ColumnName = colName;
                ReBindDGV(data);
                dgvMain.Refresh();
            }
            inputStr.Dispose();
        }

        private void 前移动列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits any cell edit before the rebind throws the grid columns away.
            dgvMain.EndEdit();
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;
            // The first column cannot move left.
            if (colIndex == 0) return;
            int rowIndex = currentCell.RowIndex;
            dgvMain.Columns[colIndex].DisplayIndex = dgvMain.Columns[colIndex].DisplayIndex - 1;

            var data = (DataTable)dgvMain.DataSource;
            // The table ordinal drives the final order, because the rebind regenerates the
            // columns. Column 3 becomes ordinal 2.
            data.Columns[colIndex].SetOrdinal(data.Columns[colIndex].Ordinal - 1);
            ReBindDGV(data);
            // Reselects the moved column in the same row, so repeated clicks keep moving it.
            dgvMain.CurrentCell = dgvMain.Rows[rowIndex].Cells[colIndex -1];
        }

        private void 向后移动列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dgvMain.EndEdit();
            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            int colIndex = currentCell.ColumnIndex;
            // The last column cannot move right.
            if (colIndex == dgvMain.Columns.Count - 1) return;
            int rowIndex = currentCell.RowIndex ;
            dgvMain.Columns[colIndex].DisplayIndex = dgvMain.Columns[colIndex].DisplayIndex + 1;

            var data = (DataTable)dgvMain.DataSource;
          
            data.Columns[colIndex].SetOrdinal(data.Columns[colIndex].Ordinal +1);
            ReBindDGV(data);
            dgvMain.CurrentCell = dgvMain.Rows[rowIndex].Cells[colIndex + 1];
        }
        
        private void 把列的值字符串替换ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (dgvMain.SelectedCells.Count <= 0) return;
            DataGridViewCell currentCell = dgvMain.SelectedCells[0];
            var  dataGridViewColumn = dgvMain.Columns[currentCell.ColumnIndex];
            string colName = dataGridViewColumn .Name;

            // The dialog gets the grid and the column name and is shown modeless, so this form
            // stays usable while it is open.
            StrReplace strReplace = new StrReplace (dgvMain,colName  );
            strReplace.Show();
        }
         private void 把列值相同的改为同上ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dgvMain.EndEdit();
            foreach(DataGridViewColumn dataGridViewColumn in dgvMain.Columns)
            {
                // Only string-typed columns are handled, so bool columns such as "Visible" are
                // skipped.
                if (dataGridViewColumn.ValueType != typeof ( string )) continue;
                string hisValue = "";
                for(int rowIndex = 0;rowIndex < dgvMain.Rows.Count; rowIndex ++)
                {
                    var dataGridCell = dgvMain.Rows[rowIndex].Cells[dataGridViewColumn.Index];
                    // Walks each column top-down. hisValue holds the last value of three or more
                    // characters, and a repeat of it becomes "同上". hisValue is not updated on a
                    // replacement, so a whole run collapses. For example,
                    // "ABC","ABC","ABC","X","ABC" becomes "ABC","同上","同上","X","ABC", because "X"
                    // is too short and resets the chain.
                    if (dataGridCell.Value == null || dataGridCell.Value.ToString().Length < 3) hisValue = "";
                    else if (dataGridCell.Value.ToString() == hisValue && hisValue != "")
                        dataGridCell.Value = "同上";
                    else hisValue = dataGridCell.Value.ToString();
                }
            }
        }
        private void 删除每行都为空的列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the current cell before columns are removed underneath it.
            dgvMain.CurrentCell = null;
            var currentTableData = (DataTable)dgvMain.DataSource;
            var delNames = new List<string>();
            for (int colIndex = dgvMain.Columns.Count - 1; colIndex >=0; colIndex--)
            {
                DataGridViewColumn dataGridViewColumn = dgvMain.Columns[colIndex];
                bool noDataInthisColumn = true;
                for (int rowIndex = 0; rowIndex < dgvMain.Rows.Count; rowIndex++)
                {
                    var dataGridCell = dgvMain.Rows[rowIndex].Cells[dataGridViewColumn.Index];
                    // A column counts as empty when every cell is null or prints as "". DBNull
                    // prints as "", so DBNull cells also count as empty. The placeholder row is
                    // included in the scan.
                    if(dataGridCell != null && dataGridCell .Value != null && dataGridCell .Value .ToString().Length > 0 )
                    {
                        noDataInthisColumn = false;
                        break;
                    }
                }
                if(noDataInthisColumn)
                {
                    delNames.Add(dataGridViewColumn.Name);
                }
            }
            // All names are gathered first and then removed from the unbound table, so the scan
            // never runs over a changing column set.
            dgvMain.DataSource = null;
            foreach (string name in delNames) currentTableData.Columns.Remove(name);
            ReBindDGV(currentTableData);
        }
        #endregion    //菜单

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSave = new System.Windows.Forms.ToolStripSplitButton();
            this.解密保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加密保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.新建行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除行ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.插入新列ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.插入编码列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.重建次数列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.插入特定列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.是否可见列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.falseToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.是否可用列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trueToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.falseToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.设为隐藏列ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.设为属性列ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.把列的值字符串替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.把列值相同的改为同上ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除每行都为空的列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToOrderColumns = true;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMain.Location = new System.Drawing.Point(0, 25);
            this.dgvMain.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowTemplate.Height = 23;
            this.dgvMain.Size = new System.Drawing.Size(609, 372);
            this.dgvMain.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOpenFile,
            this.toolStripSave,
            this.toolStripSeparator18,
            this.新建行ToolStripMenuItem,
            this.删除行ToolStripMenuItem1,
            this.toolStripSeparator5,
            this.toolStripMenuItem1,
            this.编辑列ToolStripMenuItem,
            this.toolStripMenuItem22,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(609, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnOpenFile
            // 
            this.toolStripBtnOpenFile.Image = global::Interop.Office.Core.Properties.Resources.folder_open  ;
            this.toolStripBtnOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpenFile.Name = "toolStripBtnOpenFile";
            this.toolStripBtnOpenFile.Size = new System.Drawing.Size(52, 22);
            this.toolStripBtnOpenFile.Text = "打开";
            this.toolStripBtnOpenFile.Click += new System.EventHandler(this.toolStripBtnOpenFile_Click);
            // 
            // toolStripSave
            // 
            this.toolStripSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.解密保存ToolStripMenuItem,
            this.加密保存ToolStripMenuItem});
            this.toolStripSave.Image = global::Interop.Office.Core.Properties.Resources.save_16x16;
            this.toolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new System.Drawing.Size(64, 22);
            this.toolStripSave.Text = "保存";
            this.toolStripSave.Click += new System.EventHandler(this.toolStripSave_Click);
            this.toolStripSave.ButtonClick += new System.EventHandler(this.toolStripSave_ButtonClick);
            // 
            // 解密保存ToolStripMenuItem
            // 
            this.解密保存ToolStripMenuItem.Name = "解密保存ToolStripMenuItem";
            this.解密保存ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.解密保存ToolStripMenuItem.Text = "解密保存";
            this.解密保存ToolStripMenuItem.Visible = false;
            // 
            // 加密保存ToolStripMenuItem
            // 
            this.加密保存ToolStripMenuItem.Name = "加密保存ToolStripMenuItem";
            this.加密保存ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.加密保存ToolStripMenuItem.Text = "加密保存";
            this.加密保存ToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // 新建行ToolStripMenuItem
            // 
            this.新建行ToolStripMenuItem.Image = global::Interop.Office.Core.Properties.Resources.add ;
            this.新建行ToolStripMenuItem.Name = "新建行ToolStripMenuItem";
            this.新建行ToolStripMenuItem.Size = new System.Drawing.Size(72, 25);
            this.新建行ToolStripMenuItem.Text = "新建行";
            this.新建行ToolStripMenuItem.Click += new System.EventHandler(this.添加行ToolStripMenuItem_Click);
            // 
            // 删除行ToolStripMenuItem1
            // 
            this.删除行ToolStripMenuItem1.Image = global::Interop.Office.Core.Properties.Resources.delete ;
            this.删除行ToolStripMenuItem1.Name = "删除行ToolStripMenuItem1";
            this.删除行ToolStripMenuItem1.Size = new System.Drawing.Size(72, 25);
            this.删除行ToolStripMenuItem1.Text = "删除行";
            this.删除行ToolStripMenuItem1.Click += new System.EventHandler(this.删除行ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.插入新列ToolStripMenuItem1,
            this.插入编码列ToolStripMenuItem,
            this.toolStripSeparator6,
            this.重建次数列ToolStripMenuItem,
            this.插入特定列ToolStripMenuItem,
            this.toolStripSeparator9,
            this.是否可见列ToolStripMenuItem,
            this.是否可用列ToolStripMenuItem});
            this.toolStripMenuItem1.Image = global::Interop.Office.Core.Properties.Resources.down_16x16;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(72, 25);
            this.toolStripMenuItem1.Text = "插入列";
            // 
            // 插入新列ToolStripMenuItem1
            // 
            this.插入新列ToolStripMenuItem1.Name = "插入新列ToolStripMenuItem1";
            this.插入新列ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.插入新列ToolStripMenuItem1.Text = "插入新列";
            this.插入新列ToolStripMenuItem1.Click += new System.EventHandler(this.插入列ToolStripMenuItem_Click);
            // 
            // 插入编码列ToolStripMenuItem
            // 
            this.插入编码列ToolStripMenuItem.Name = "插入编码列ToolStripMenuItem";
            this.插入编码列ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.插入编码列ToolStripMenuItem.Tag = "编码";
            this.插入编码列ToolStripMenuItem.Text = "插入编码列";
            this.插入编码列ToolStripMenuItem.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(133, 6);
            // 
            // 重建次数列ToolStripMenuItem
            // 
            this.重建次数列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.重建次数列ToolStripMenuItem.Name = "重建次数列ToolStripMenuItem";
            this.重建次数列ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.重建次数列ToolStripMenuItem.Text = "重建次数列";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem7.Text = "1";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem8.Text = "2";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem9.Text = "3";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(83, 22);
            this.toolStripMenuItem10.Text = "4";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.插入重建次数列ToolStripMenuItem_Click);
            // 
            // 插入特定列ToolStripMenuItem
            // 
            this.插入特定列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripSeparator7,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripSeparator8,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20});
            this.插入特定列ToolStripMenuItem.Name = "插入特定列ToolStripMenuItem";
            this.插入特定列ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.插入特定列ToolStripMenuItem.Text = "插入特定列";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem11.Text = "xcount";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem12.Text = "addcount";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem13.Text = "addcol";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem14.Text = "addcolx";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem15.Text = "isangle";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem16.Text = "suppress";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(128, 6);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem17.Text = "refcol";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem18.Text = "sql";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(128, 6);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem19.Text = "名称";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem20.Text = "备注";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(133, 6);
            // 
            // 是否可见列ToolStripMenuItem
            // 
            this.是否可见列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trueToolStripMenuItem2,
            this.falseToolStripMenuItem2});
            this.是否可见列ToolStripMenuItem.Name = "是否可见列ToolStripMenuItem";
            this.是否可见列ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.是否可见列ToolStripMenuItem.Text = "是否可见列";
            // 
            // trueToolStripMenuItem2
            // 
            this.trueToolStripMenuItem2.Name = "trueToolStripMenuItem2";
            this.trueToolStripMenuItem2.Size = new System.Drawing.Size(103, 22);
            this.trueToolStripMenuItem2.Tag = "Visible";
            this.trueToolStripMenuItem2.Text = "true";
            this.trueToolStripMenuItem2.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // falseToolStripMenuItem2
            // 
            this.falseToolStripMenuItem2.Name = "falseToolStripMenuItem2";
            this.falseToolStripMenuItem2.Size = new System.Drawing.Size(103, 22);
            this.falseToolStripMenuItem2.Tag = "Visible";
            this.falseToolStripMenuItem2.Text = "false";
            this.falseToolStripMenuItem2.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // 是否可用列ToolStripMenuItem
            // 
            this.是否可用列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trueToolStripMenuItem3,
            this.falseToolStripMenuItem3});
            this.是否可用列ToolStripMenuItem.Name = "是否可用列ToolStripMenuItem";
            this.是否可用列ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.是否可用列ToolStripMenuItem.Text = "是否可用列";
            // 
            // trueToolStripMenuItem3
            // 
            this.trueToolStripMenuItem3.Name = "trueToolStripMenuItem3";
            this.trueToolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.trueToolStripMenuItem3.Tag = "Enable";
            this.trueToolStripMenuItem3.Text = "true";
            this.trueToolStripMenuItem3.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // falseToolStripMenuItem3
            // 
            this.falseToolStripMenuItem3.Name = "falseToolStripMenuItem3";
            this.falseToolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.falseToolStripMenuItem3.Tag = "Enable";
            this.falseToolStripMenuItem3.Text = "false";
            this.falseToolStripMenuItem3.Click += new System.EventHandler(this.xcountToolStripMenuItem_Click);
            // 
            // 编辑列ToolStripMenuItem
            // 
            this.编辑列ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem21,
            this.toolStripSeparator14,
            this.设为隐藏列ToolStripMenuItem1,
            this.设为属性列ToolStripMenuItem1});
            this.编辑列ToolStripMenuItem.Image = global::Interop.Office.Core.Properties.Resources.editmenu;
            this.编辑列ToolStripMenuItem.Name = "编辑列ToolStripMenuItem";
            this.编辑列ToolStripMenuItem.Size = new System.Drawing.Size(72, 25);
            this.编辑列ToolStripMenuItem.Text = "编辑列";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem21.Text = "修改列名";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.修改列名ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 设为隐藏列ToolStripMenuItem1
            // 
            this.设为隐藏列ToolStripMenuItem1.Name = "设为隐藏列ToolStripMenuItem1";
            this.设为隐藏列ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.设为隐藏列ToolStripMenuItem1.Text = "设为隐藏列";
            this.设为隐藏列ToolStripMenuItem1.Click += new System.EventHandler(this.设置列的属性为隐藏ToolStripMenuItem_Click);
            // 
            // 设为属性列ToolStripMenuItem1
            // 
            this.设为属性列ToolStripMenuItem1.Name = "设为属性列ToolStripMenuItem1";
            this.设为属性列ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.设为属性列ToolStripMenuItem1.Text = "设为属性列";
            this.设为属性列ToolStripMenuItem1.Click += new System.EventHandler(this.设置此列的属性为加入到零件属性中ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Image = global::Interop.Office.Core.Properties.Resources.delete2;
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(72, 25);
            this.toolStripMenuItem22.Text = "删除列";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.删除列ToolStripMenuItem_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::Interop.Office.Core.Properties.Resources.left;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "向前移动列";
            this.toolStripButton3.Click += new System.EventHandler(this.前移动列ToolStripMenuItem_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::Interop.Office.Core.Properties.Resources.right_16x16;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "向后移动列";
            this.toolStripButton4.Click += new System.EventHandler(this.向后移动列ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.把列的值字符串替换ToolStripMenuItem,
            this.把列值相同的改为同上ToolStripMenuItem,
            this.toolStripSeparator1,
            this.删除每行都为空的列ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 76);
            // 
            // 把列的值字符串替换ToolStripMenuItem
            // 
            this.把列的值字符串替换ToolStripMenuItem.Name = "把列的值字符串替换ToolStripMenuItem";
            this.把列的值字符串替换ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.把列的值字符串替换ToolStripMenuItem.Text = "把列的值字符串替换";
            this.把列的值字符串替换ToolStripMenuItem.Click += new System.EventHandler(this.把列的值字符串替换ToolStripMenuItem_Click);
            // 
            // 把列值相同的改为同上ToolStripMenuItem
            // 
            this.把列值相同的改为同上ToolStripMenuItem.Name = "把列值相同的改为同上ToolStripMenuItem";
            this.把列值相同的改为同上ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.把列值相同的改为同上ToolStripMenuItem.Text = "把列值相同的改为[同上]";
            this.把列值相同的改为同上ToolStripMenuItem.Click += new System.EventHandler(this.把列值相同的改为同上ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
            // 
            // 删除每行都为空的列ToolStripMenuItem
            // 
            this.删除每行都为空的列ToolStripMenuItem.Name = "删除每行都为空的列ToolStripMenuItem";
            this.删除每行都为空的列ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.删除每行都为空的列ToolStripMenuItem.Text = "删除每行都为空的列";
            this.删除每行都为空的列ToolStripMenuItem.Click += new System.EventHandler(this.删除每行都为空的列ToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 397);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "迈迪文件格式 .dat .end .all";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

 
        #endregion

        /// <summary>
        /// The only data view. Its DataSource is the DataTable that every handler reads and
        /// changes.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpenFile;
        private System.Windows.Forms.ToolStripMenuItem 新建行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除行ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 插入新列ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 插入编码列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 重建次数列ToolStripMenuItem;
        /// <summary>
        /// The texts "1" to "4" of these four items become the value written into the "rebuild##"
        /// column.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem 插入特定列ToolStripMenuItem;
        /// <summary>
        /// Items 11 to 20 have no Tag, so their text is used directly as the new column name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem 是否可见列ToolStripMenuItem;
        /// <summary>
        /// These true/false items carry the Tag "Visible" or "Enable", so the column they add is of
        /// type bool.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem trueToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem falseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 是否可用列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trueToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem falseToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 编辑列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 设为隐藏列ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 设为属性列ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        /// <summary>
        /// The split button's Click runs the save. Its two dropdown items are created hidden and
        /// have no handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton toolStripSave;
        private System.Windows.Forms.ToolStripMenuItem 解密保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加密保存ToolStripMenuItem;
        /// <summary>
        /// Attached to the grid only in Form1_Load, when one of the PSetUp flags allows it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 把列的值字符串替换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 把列值相同的改为同上ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 删除每行都为空的列ToolStripMenuItem;
     
    } // class
}
