/*
 * Drives the company window fntWebCompany and the dat editor ZFileType.MainForm through their
 * private handlers, using a temporary library with one template folder. It checks how tb.dat
 * tables show, edit and save. backMethod is the reference: mAdd and mAdd2 produce the two encoded
 * dat forms, the second one registered-only. readDatFileToTB reads any of the three forms and
 * reports the registered-only flag by ref. Further tests cover importing an xlsx sheet next to a
 * template, the registered-only folder setting, and the global property table kept in symbol.mdb.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using Interop.Office.Core;
using Md.Plugin;
using Xunit;

namespace Interop.Office.Core.Tests
{
    public class TablesTests
    {
        /// <summary>
        /// One backMethod instance is shared by all tests and used only for its encode, read and
        /// convert helpers.
        /// </summary>
        static readonly backMethod bm = new backMethod();

        //模型库（目录名有大写字母）：一个公司下一个模板目录，files 是模板目录中的文件
        static fntWebCompany OpenTemplate(params string[] files)
        {
            string lib = TestHelper.NewDir("Lib");
            string comp = Path.Combine(lib, "101紧固件", "201测试公司");
            string bbb = Path.Combine(comp, "md_b", "bbb001_六角螺栓");
            Directory.CreateDirectory(bbb);
            File.WriteAllText(Path.Combine(comp, "cmp.cfg"), "");
            // files alternates name and content, e.g. ("tb.dat", text, "list.dat", text) writes
            // two files into the template folder.
            for (int i = 0; i < files.Length; i += 2) File.WriteAllText(Path.Combine(bbb, files[i]), files[i + 1]);
            string app = TestHelper.NewStartUp(lib);
            // Appends to the app.cfg that NewStartUp wrote, so its LibMode=0 and LibPath stay.
            File.AppendAllText(Path.Combine(app, "app.cfg"), "bIsMD=True\nExcelExtension=.xlsx\n");
            fntWebCompany frm = new fntWebCompany();
            frm.Show();
            TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
            TestHelper.PumpUntil(() => tv.Nodes.Count > 0);
            // Expanding the company node fills its children; selecting the first child, the bbb001
            // template folder, makes the window load that folder's table into dgvMain.
            tv.Nodes[0].Nodes[0].Expand();
            tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[0];
            return frm;
        }

        static string Tbdat(fntWebCompany frm)
        {
            // Takes strTbdat from the current node's info and turns backslashes into slashes, so
            // the path can be joined with "/" or read directly.
            return ((TNInfoWeb)TestHelper.Get(frm, "CurrTNInfo")).strTbdat.Replace('\\', '/');
        }

        static string[] VisibleHeaders(DataGridView dgv)
        {
            ArrayList ar = new ArrayList();
            // Hidden columns are skipped, so the result is the header row a user sees, in column
            // order.
            foreach (DataGridViewColumn c in dgv.Columns) if (c.Visible) ar.Add(c.HeaderText);
            return (string[])ar.ToArray(typeof(string));
        }

        [Fact]
        public void TemplateTableShowsVisibleColumnsAndListItemsAfterEmptyColumnsAreDeleted()
        {
            // Headers test the naming rules. 备注## and 类型#$data are hidden, #材质 shows as 材质, 类型#$
            // shows as 类型 with a combo list from list.dat, and 空 is blank in every row.
            using (fntWebCompany frm = OpenTemplate(
                "tb.dat", "规格\tL\t备注##\t#材质\t类型#$\t类型#$data\t空\r\nM10\t20\tx\t钢\t6\t8~10\t\r\nM12\t25\ty\t铜\tA\t0\t\r\n",
                "list.dat", "类型#$\r\n6\r\n8\r\n10\r\n12\r\n"))
            {
                DataGridView dgv = (DataGridView)TestHelper.Get(frm, "dgvMain");
                // The handler is invoked through reflection with a null sender; 空 goes because the
                // trailing tab gives an empty cell in both data rows.
                TestHelper.Call(frm, "删除每行都为空的列ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(((DataTable)dgv.DataSource).Columns.Contains("空"));
                Assert.Equal(new[] { "规格", "L", "材质", "类型" }, VisibleHeaders(dgv));
                // The combo items differ per row: each list starts with the row's own 类型#$ value,
                // 6 in row 0 and A in row 1, followed by 8 and 10.
                DataGridViewComboBoxCell c0 = (DataGridViewComboBoxCell)dgv.Rows[0].Cells["类型#$"];
                Assert.Equal(new[] { "6", "8", "10" }, (string[])c0.DataSource);
                DataGridViewComboBoxCell c1 = (DataGridViewComboBoxCell)dgv.Rows[1].Cells["类型#$"];
                Assert.Equal(new[] { "A", "8", "10" }, (string[])c1.DataSource);
            }
        }

        //第一个工作表有数据，第二个是空表
        static void WriteXlsx(string path)
        {
            // Builds the smallest two-sheet xlsx by hand: content types, relationships, the
            // workbook and two worksheets. Sheet a has the header 规格, L and one row M8, 16, where
            // B2 is a number cell. Sheet b has empty sheetData.
            string[] parts = {
                "[Content_Types].xml", "<Types xmlns='http://schemas.openxmlformats.org/package/2006/content-types'><Default Extension='rels' ContentType='application/vnd.openxmlformats-package.relationships+xml'/><Default Extension='xml' ContentType='application/xml'/><Override PartName='/xl/workbook.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml'/><Override PartName='/xl/worksheets/sheet1.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml'/><Override PartName='/xl/worksheets/sheet2.xml' ContentType='application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml'/></Types>",
                "_rels/.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'><Relationship Id='r1' Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument' Target='xl/workbook.xml'/></Relationships>",
                "xl/workbook.xml", "<workbook xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships'><sheets><sheet name='a' sheetId='1' r:id='r1'/><sheet name='b' sheetId='2' r:id='r2'/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns='http://schemas.openxmlformats.org/package/2006/relationships'><Relationship Id='r1' Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet' Target='worksheets/sheet1.xml'/><Relationship Id='r2' Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet' Target='worksheets/sheet2.xml'/></Relationships>",
                "xl/worksheets/sheet1.xml", "<worksheet xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main'><sheetData><row r='1'><c r='A1' t='inlineStr'><is><t>规格</t></is></c><c r='B1' t='inlineStr'><is><t>L</t></is></c></row><row r='2'><c r='A2' t='inlineStr'><is><t>M8</t></is></c><c r='B2'><v>16</v></c></row></sheetData></worksheet>",
                "xl/worksheets/sheet2.xml", "<worksheet xmlns='http://schemas.openxmlformats.org/spreadsheetml/2006/main'><sheetData/></worksheet>" };
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // parts alternates zip entry name and XML text; each entry is written through its
                // own StreamWriter so it is flushed before the archive closes.
                for (int i = 0; i < parts.Length; i += 2)
                {
                    using (StreamWriter sw = new StreamWriter(zip.CreateEntry(parts[i]).Open())) sw.Write(parts[i + 1]);
                }
            }
        }

        [Fact]
        public void ExcelTableBesideNodeIsImportedAndAnEmptySheetGivesNothing()
        {
            string xlsx = Path.Combine(TestHelper.NewDir("xls"), "tb.xlsx");
            WriteXlsx(xlsx);
            // Asking for sheet 2, the empty sheet b, gives null rather than an empty table.
            Assert.Null(new ExcelOperate().GetTableFromExcelbyCOM(xlsx, 2));

            // The template holds only dot.prtdot, so no tb.dat exists until the import writes one.
            using (fntWebCompany frm = OpenTemplate("dot.prtdot", ""))
            {
                // The workbook is placed where tb.dat would be, next to the template.
                File.Copy(xlsx, Path.GetDirectoryName(Tbdat(frm)) + "/tb.xlsx");
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TreeNode tn = tv.SelectedNode;
                // Selecting the parent and then the node again reloads the node, which now finds
                // tb.xlsx and imports it.
                tv.SelectedNode = tn.Parent;
                tv.SelectedNode = tn;
                DataGridView dgv = (DataGridView)TestHelper.Get(frm, "dgvMain");
                Assert.Equal(new[] { "规格", "L" }, VisibleHeaders(dgv));
                Assert.Equal("16", dgv.Rows[0].Cells["L"].Value);
                // The imported table is saved as tb.dat in the encoded MDDAT1: form.
                Assert.StartsWith("MDDAT1:", File.ReadAllText(Tbdat(frm)));
            }
        }

        [Fact]
        public void TableEditedThroughMenusIsSavedInItsForm()
        {
            using (fntWebCompany frm = OpenTemplate("tb.dat", bm.mAdd("规格\tL\t备注##\r\nM10\t20\tx\r\nM12\t25\ty")))
            {
                DataGridView dgv = (DataGridView)TestHelper.Get(frm, "dgvMain");
                dgv.CurrentCell = dgv.Rows[0].Cells[1];
                // This timer answers the dialogs the menus open. An InputStr prompt gets the
                // column name d1, and a StrReplace dialog replaces "2" with "3". It runs until
                // stopped after the replace.
                Timer t = new Timer();
                t.Interval = 200;
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        ZFileType.InputStr input = f as ZFileType.InputStr;
                        if (input != null) { input.comboBox1.Text = "d1"; input.AcceptButton.PerformClick(); break; }
                        if (f is StrReplace)
                        {
                            ((TextBox)TestHelper.Get(f, "txtOld")).Text = "2";
                            ((TextBox)TestHelper.Get(f, "txtNew")).Text = "3";
                            ((Button)TestHelper.Get(f, "btnReplace")).PerformClick();
                            break;
                        }
                    }
                };
                t.Start();
                // The first insert adds column d1 next to L.
                TestHelper.Call(frm, "插入新列ToolStripMenuItem_Click", null, EventArgs.Empty);
                dgv.CurrentCell = dgv.Rows[0].Cells["L"];
                // The timer types d1 again, which now exists, so the window refuses with a warning
                // and adds nothing.
                Assert.Equal(new[] { "此列名已经存在,无法插入!" }, TestHelper.WithAlerts(() => TestHelper.Call(frm, "插入新列ToolStripMenuItem_Click", null, EventArgs.Empty)));
                //设为属性列后表格即显示新列名（表头不带#），在此列上替换
                TestHelper.Call(frm, "设为属性列ToolStripMenuItem_Click", null, EventArgs.Empty);
                // After being set as an attribute column, L is named #L in the table.
                dgv.CurrentCell = dgv.Rows[0].Cells["#L"];
                TestHelper.WithAlerts(() =>
                {
                    TestHelper.Call(frm, "把列的值字符串替换ToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Replacing "2" with "3" turns 20 into 30 and 25 into 35; the loop waits for
                    // row 1 to read "35" before the alert timer stops.
                    TestHelper.PumpUntil(() => "35".Equals(dgv.Rows[1].Cells["#L"].Value));
                });
                t.Stop();
                dgv.CurrentCell = dgv.Rows[0].Cells["d1"];
                // Deletes d1; any confirmation box is closed by WithAlerts.
                TestHelper.WithAlerts(() => TestHelper.Call(frm, "删除选中列ToolStripMenuItem_Click", null, EventArgs.Empty));
                // #L shows without its #, and 备注## stays hidden.
                Assert.Equal(new[] { "规格", "L" }, VisibleHeaders(dgv));
                dgv.Rows[0].Selected = true;
                // Deletes the selected first row, M10.
                TestHelper.WithAlerts(() => TestHelper.Call(frm, "删除行ToolStripMenuItem_Click", null, EventArgs.Empty));
                dgv.Refresh();
                TestHelper.Call(frm, "保存数据ToolStripMenuItem_Click", null, EventArgs.Empty);

                string saved = File.ReadAllText(Tbdat(frm));
                Assert.StartsWith("MDDAT1:", saved);
                bool b2 = true;
                // b2 starts true; reading an mAdd file sets it to false, because this form is not
                // registered-only.
                DataTable dt = bm.readDatFileToTB(Tbdat(frm), ref b2);
                Assert.False(b2);
                // Saved result: d1 gone, the M10 row gone, 25 changed to 35, and #L and 备注## kept
                // with their marks.
                Assert.Equal("规格\t#L\t备注##\r\nM12\t35\ty", bm.ChangeTBToString(dt));
                //保存后改的值：切到尺寸表再切回来还在
                ((DataTable)dgv.DataSource).Rows[0]["#L"] = "40";
                // Each call switches the table view once, so two calls go away and back; the edit
                // made after saving must survive the round trip.
                TestHelper.Call(frm, "TableChangeToolbtn_Click", new ToolStripMenuItem(), EventArgs.Empty);
                TestHelper.Call(frm, "TableChangeToolbtn_Click", new ToolStripMenuItem(), EventArgs.Empty);
                Assert.Equal("40", ((DataTable)dgv.DataSource).Rows[0]["#L"]);
            }
        }

        [Fact]
        public void DatEditorSavesARegisteredOnlyTableInItsForm()
        {
            string path = Path.Combine(TestHelper.NewDir("dat"), "tb.dat");
            File.WriteAllText(path, bm.mAdd2("规格\tL\r\nM10\t21\r\nM8\t12\r\nM12\t25\r\nM6\t10"));
            using (ZFileType.MainForm mf = new ZFileType.MainForm(path))
            {
                mf.Show();
                DataGridView dgv = (DataGridView)TestHelper.Get(mf, "dgvMain");
                // Registered-only data carries a 注册提示: column, which the editor keeps hidden.
                Assert.False(dgv.Columns["注册提示:"].Visible);
                //排序后的表格中替换（行的次序随之改变），再把列后移：表头和数据一起移动，移动的单元格被选中
                dgv.Sort(dgv.Columns["L"], System.ComponentModel.ListSortDirection.Ascending);
                dgv.CurrentCell = dgv.Rows[1].Cells["L"];
                Application.DoEvents();
                TestHelper.Call(mf, "把列的值字符串替换ToolStripMenuItem_Click", null, EventArgs.Empty);
                // The replace dialog stays open after the handler returns, so it is found in
                // OpenForms and driven here.
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is StrReplace)) continue;
                    ((TextBox)TestHelper.Get(f, "txtOld")).Text = "1";
                    ((TextBox)TestHelper.Get(f, "txtNew")).Text = "3";
                    var texts = TestHelper.WithAlerts(() => ((Button)TestHelper.Get(f, "btnReplace")).PerformClick());
                    // Replacing "1" with "3" in L changes 21→23, 12→32 and 10→30; 25 has no 1, so
                    // 3 cells change.
                    Assert.Equal(new[] { "共替换了 3 个单元格。" }, texts.ToArray());
                    break;
                }
                // The sorted view reorders to 23, 25, 30, 32, which is M10, M12, M6, M8, so
                // Rows[1] is now M12.
                dgv.CurrentCell = dgv.Rows[1].Cells["规格"];
                TestHelper.Call(mf, "向后移动列ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("规格", dgv.Columns[1].HeaderText);
                Assert.Equal("M12", dgv.Rows[1].Cells[1].Value);
                // Moving the column carries its data along, and the moved cell becomes the only
                // selection.
                Assert.Same(dgv.Rows[1].Cells[1], Assert.Single(dgv.SelectedCells));
                TestHelper.Call(mf, "toolStripSave_Click", null, EventArgs.Empty);
                //已有的列名：插入列、修改列名都提示，表不变
                string inputName = "L";
                Timer t = new Timer();
                t.Interval = 200;
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        ZFileType.InputStr input = f as ZFileType.InputStr;
                        if (input != null) { input.comboBox1.Text = inputName; input.AcceptButton.PerformClick(); break; }
                    }
                };
                t.Start();
                dgv.CurrentCell = dgv.Rows[0].Cells["规格"];
                // Inserting and renaming with the existing name L are both refused with their own
                // messages, in call order.
                Assert.Equal(new[] { "此列名已经存在,无法插入!", "此列名已经存在,无法修改!" }, TestHelper.WithAlerts(() =>
                {
                    TestHelper.Call(mf, "插入列ToolStripMenuItem_Click", null, EventArgs.Empty);
                    TestHelper.Call(mf, "修改列名ToolStripMenuItem_Click", null, EventArgs.Empty);
                }));
                //在数据列前插入新列：表头和数据一起右移；再删除都为空的列（新列和注册提示列），编辑器不关，数据列留下
                inputName = "a";
                dgv.CurrentCell = dgv.Rows[0].Cells["L"];
                TestHelper.Call(mf, "插入列ToolStripMenuItem_Click", null, EventArgs.Empty);
                // With L at index 0 after the move, the new column a goes before it, and L's first
                // value 23 moves to index 1.
                Assert.Equal("a", dgv.Columns[0].HeaderText);
                Assert.Equal("23", dgv.Rows[0].Cells[1].Value);
                // This removes a and the hidden 注册提示: column, since both are empty in every row;
                // the editor stays open and the data columns remain.
                TestHelper.Call(mf, "删除每行都为空的列ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "L", "规格" }, VisibleHeaders(dgv));
                t.Stop();
                //带 Tag 的特定列（是否可见列 true）点两次只加一列；选中末尾的新行删除行，表不变
                object vis = TestHelper.Get(mf, "trueToolStripMenuItem2");
                // The menu item is passed as sender and its Tag chooses the column; the second
                // click finds Visible already present and adds no column.
                TestHelper.Call(mf, "xcountToolStripMenuItem_Click", vis, EventArgs.Empty);
                TestHelper.Call(mf, "xcountToolStripMenuItem_Click", vis, EventArgs.Empty);
                Assert.Equal(true, ((DataTable)dgv.DataSource).Rows[0]["Visible"]);
                dgv.CurrentCell = dgv.Rows[dgv.NewRowIndex].Cells[0];
                dgv.Rows[dgv.NewRowIndex].Selected = true;
                // Only the new-row placeholder is selected, so the delete leaves all 4 data rows.
                TestHelper.Call(mf, "删除行ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(4, ((DataTable)dgv.DataSource).Rows.Count);
                TestHelper.Call(mf, "toolStripSave_Click", null, EventArgs.Empty);
            }
            // The file is still saved in the registered-only mAdd2 form.
            Assert.True(bm.bAdd2(path));
            bool b2 = false;
            DataTable dt = bm.readDatFileToTB(path, ref b2);
            Assert.True(b2);
            Assert.Equal(4, dt.Columns.Count);
            // The saved rows follow the table's own order, M10, M8, M12, M6, not the sorted view.
            // They hold the replaced L values and Visible True in every row.
            Assert.Equal("L\t规格\tVisible\r\n23\tM10\tTrue\r\n32\tM8\tTrue\r\n25\tM12\tTrue\r\n30\tM6\tTrue", bm.ChangeTBToString(dt));
        }

        [Fact]
        public void FolderSetForRegisteredUsersOnlyIsNotGenerated()
        {
            // dot.dat maps column L to a dimension, so the folder has both a table and a dimension
            // list.
            using (fntWebCompany frm = OpenTemplate("tb.dat", "规格\tL\r\nM10\t20", "dot.dat", "colname\tdimname\r\nL\tD1@草图1"))
            {
                TreeView tv = (TreeView)TestHelper.Get(frm, "tv1List");
                TreeNode tn = tv.SelectedNode;
                tv.SelectedNode = tn.Parent;
                // The setting is applied on the parent node; reselecting the template reloads
                // tb.dat, which is then in mAdd2 form with a 注册提示: column.
                TestHelper.Call(frm, "设为只有注册用户能用ToolStripMenuItem_Click", null, EventArgs.Empty);
                tv.SelectedNode = tn;
                Assert.True(bm.bAdd2(Tbdat(frm)));
                DataGridView dgv = (DataGridView)TestHelper.Get(frm, "dgvMain");
                Assert.True(dgv.Columns.Contains("注册提示:"));
                dgv.CurrentCell = dgv.Rows[0].Cells[0];
                // Generating is refused with a message while the data is registered-only.
                var texts = TestHelper.WithAlerts(() => TestHelper.Call(frm, "btnOK_MouseUp", null, null));
                Assert.Equal(new[] { "此模型包只允许注册用户使用！" }, texts.ToArray());

                // This menu rewrites tb.dat as plain tab-separated text.
                TestHelper.Call(frm, "原始文本datToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.StartsWith("规格\tL", File.ReadAllText(Tbdat(frm)));
            }
        }

        [Fact]
        public void DatFilesReadBackInEachFormAndBrokenOnesGiveNothing()
        {
            string dir = TestHelper.NewDir("forms");
            // The trailing "M12\t" ends with an empty cell, so the round trip must keep a blank
            // last value.
            string text = "规格\tL\r\nM10\t20\r\nM12\t";
            string[] forms = { text, bm.mAdd(text), bm.mAdd2(text) };
            for (int i = 0; i < forms.Length; i++)
            {
                string path = Path.Combine(dir, i + ".dat");
                File.WriteAllText(path, forms[i]);
                bool b2 = false;
                DataTable dt = bm.readDatFileToTB(path, ref b2);
                // Only the mAdd2 form (i == 2) sets b2 and adds the 注册提示: column; ChangeTBToString
                // still returns the original text.
                Assert.Equal(i == 2, b2);
                Assert.Equal(i == 2, dt.Columns.Contains("注册提示:"));
                Assert.Equal(text, bm.ChangeTBToString(dt));
            }
            // The mAdd form does not contain the cell text as plain characters.
            Assert.False(bm.mAdd(text).Contains("M10"));
            // Each input gives null: an empty file, the MDDAT1: prefix with an unreadable body,
            // and a header with a repeated column name.
            foreach (string broken in new[] { "", "MDDAT1:@@@", "a\ta\r\n1\t2" })
            {
                File.WriteAllText(Path.Combine(dir, "x.dat"), broken);
                bool b = false;
                Assert.Null(bm.readDatFileToTB(Path.Combine(dir, "x.dat"), ref b));
            }
        }

        [Fact]
        public void RowsAddedChangedAndDeletedInTheGlobalPropertyTableAreSaved()
        {
            using (fntWebCompany frm = OpenTemplate())
            {
                TestHelper.Call(frm, "toolStripSetUpPPT_Click", null, EventArgs.Empty);
                DisplayTable dtf = null;
                // Takes the DisplayTable window that the setup handler left open.
                foreach (Form f in Application.OpenForms) if (f is DisplayTable) dtf = (DisplayTable)f;
                DataGridView dgv = (DataGridView)TestHelper.Get(dtf, "dgvTable");
                DataTable dt = (DataTable)dgv.DataSource;
                DataRow dr = dt.NewRow();
                dr["属性"] = "螺距";
                dr["sort"] = 99;
                dt.Rows.Add(dr);
                dt.Rows[0]["用户名称"] = "品名";
                // The delete acts on the current row, index 1; the asserts below expect that row
                // to have id 2 and the first row id 1.
                dgv.CurrentCell = dgv.Rows[1].Cells[0];
                TestHelper.WithAlerts(() =>
                {
                    TestHelper.Call(dtf, "btnDelete_Click", null, EventArgs.Empty);
                    TestHelper.Call(dtf, "btnSave_Click", null, EventArgs.Empty);
                });
                dtf.Close();
                // The global property table lives in the symbol.mdb copied into this test's
                // program folder, so the checks read it back from there.
                DBMethod db = AllData.getDBMethod(dbnames.symbol);
                Assert.Equal(1, db.DBTable("select * from [inpart_cfg] where [属性]='螺距' and [sort]=99").Rows.Count);
                Assert.Equal("品名", db.DBTable("select [用户名称] from [inpart_cfg] where [id]=1").Rows[0][0]);
                Assert.Equal(0, db.DBTable("select * from [inpart_cfg] where [id]=2").Rows.Count);
            }
        }
    }
}
