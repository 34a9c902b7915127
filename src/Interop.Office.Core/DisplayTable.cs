/*
 * A generic grid editor for one database table. The Load handler fetches rows with
 * DBMethod.DBTable and binds them, and the buttons add rows, delete the current row, and save
 * changes through DBMethod.UpdateTable using the same query. Subclasses such as AddPPageType
 * supply only the table name, database, query and Title. htColumnNames renames headers and must be
 * set before the form loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //显示数据库中的一个表，可以添加、修改、删除行，保存后写回数据库
    internal partial class DisplayTable : Form
    {
        internal Hashtable htColumnNames = null;   //列名对应的表头文字
        internal string Title = "";

        private string tableName = "";
        private DBMethod db = null;
        private string strSql = "";
        private DataTable dtTable = null;

        internal DisplayTable(string tableName, DBMethod db, string strSql)
        {
            InitializeComponent();
            this.tableName = tableName;
            this.db = db;
            this.strSql = strSql;
        }

        private void DisplayTable_Load(object sender, EventArgs e)
        {
            Text = (Title.Length > 0 ? Title + "：" : "") + tableName;
            // Auto-sizing is off while binding and switched on afterwards, so widths are fitted to
            // the loaded cells.
            dgvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dtTable = db.DBTable(strSql);
            dgvTable.DataSource = dtTable;
            dgvTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            if (htColumnNames == null) return;
            foreach (DataGridViewColumn col in dgvTable.Columns)
            {
                // Only columns whose query names are keys in the hashtable get a new header.
                if (htColumnNames.ContainsKey(col.Name)) col.HeaderText = htColumnNames[col.Name].ToString();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new row starts with default or empty fields and becomes an INSERT on save.
            dtTable.Rows.Add(dtTable.NewRow());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvTable.CurrentRow == null) return;
            // Delete marks a row loaded from the database so that it is removed on save; a row
            // added since the last load disappears at once.
            if (StringOperate.Alert("确实要删除当前选中的行吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ((DataRowView)dgvTable.CurrentRow.DataBoundItem).Row.Delete();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both calls commit a cell still being edited; without them the last typed value would
            // not reach the DataTable before the update.
            dgvTable.EndEdit();
            BindingContext[dtTable].EndCurrentEdit();
            try
            {
                db.UpdateTable(dtTable, strSql);
                StringOperate.Alert("保存成功！");
                // After a successful save the table is reloaded from the database, so the grid
                // shows the stored rows.
                DisplayTable_Load(null, null);
            }
            catch (Exception ex)
            {
                StringOperate.Alert("保存出错：" + ex.Message);
            }
        }
    }
}
