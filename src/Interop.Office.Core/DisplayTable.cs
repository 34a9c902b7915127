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
            dtTable = db.DBTable(strSql);
            dgvTable.DataSource = dtTable;
            if (htColumnNames == null) return;
            foreach (DataGridViewColumn col in dgvTable.Columns)
            {
                if (htColumnNames.ContainsKey(col.Name)) col.HeaderText = htColumnNames[col.Name].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvTable.EndEdit();
            BindingContext[dtTable].EndCurrentEdit();
            try
            {
                db.UpdateTable(dtTable, strSql);
                StringOperate.Alert("保存成功！");
            }
            catch (Exception ex)
            {
                StringOperate.Alert("保存出错：" + ex.Message);
            }
        }
    }
}
