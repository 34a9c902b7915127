using System;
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
            if (txtOld.Text.Length == 0)
            {
                StringOperate.Alert("请输入要替换的字符串！");
                return;
            }
            dgv.EndEdit();
            int iCount = 0;
            foreach (DataGridViewRow dr in new System.Collections.ArrayList(dgv.Rows))
            {
                DataGridViewCell cell = dr.Cells[colName];
                if (cell.Value == null || cell.Value.ToString().IndexOf(txtOld.Text) == -1) continue;
                cell.Value = cell.Value.ToString().Replace(txtOld.Text, txtNew.Text);
                iCount++;
            }
            StringOperate.Alert("共替换了 " + iCount + " 个单元格。");
            Close();
        }
    }
}
