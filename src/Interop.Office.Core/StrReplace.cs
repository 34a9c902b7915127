/*
 * Replaces a substring inside every value of one column of the DataTable bound to the grid, then
 * reports how many cells changed and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //把表格中一列的值里的字符串替换为另一个字符串
    internal partial class StrReplace : Form
    {
        private DataGridView dgv = null;
        private string colName = "";

        internal StrReplace(DataGridView dgv, string colName)
        {
            InitializeComponent();
            this.dgv = dgv;
            this.colName = colName;
            Text = "字符串替换：" + colName;
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // String.Replace throws on an empty search string.
            if (txtOld.Text.Length == 0)
            {
                StringOperate.Alert("请输入要替换的字符串！");
                return;
            }
            // Commits a pending cell edit to the table before it is scanned.
            dgv.EndEdit();
            int iCount = 0;
            //在绑定的表中替换：排序的表格每改一个值都会重建行（Mono），其间不开编辑框，以免旧的编辑值写到别的行；表格开始的行编辑先结束
            DataTable tb = (DataTable)dgv.DataSource;
            DataGridViewEditMode editMode = dgv.EditMode;
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataRow dr in tb.Rows)
            {
                // Reading a deleted row's values throws.
                if (dr.RowState == DataRowState.Deleted) continue;
                dr.EndEdit();
                // DBNull gives an empty string, so null cells never match.
                string value = dr[colName].ToString();
                if (value.IndexOf(txtOld.Text) == -1) continue;
                dr[colName] = value.Replace(txtOld.Text, txtNew.Text);
                // Counts cells, not occurrences: "a-a" with "a" replaced counts once.
                iCount++;
            }
            dgv.EditMode = editMode;
            StringOperate.Alert("共替换了 " + iCount + " 个单元格。");
            Close();
        }
    }
}
