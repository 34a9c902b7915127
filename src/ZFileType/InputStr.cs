/*
 * Dialog that asks for a column name and its type. On OK, the trimmed name stays in comboBox1 and
 * the type code comes from the Tag of the checked radio button.
 */
using System;
using System.Windows.Forms;

namespace ZFileType
{
    //输入列名：comboBox1 是列名，groupSelect 中选择列的类型，iType 1:字符串 4:整数 5:小数 6:是否
    internal partial class InputStr : Form
    {
        internal int iType = 1;

        internal InputStr(string[] items)
        {
            InitializeComponent();
            comboBox1.Items.AddRange(items);
            if (items.Length > 0) comboBox1.Text = items[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text.Trim().Length == 0)
            {
                Interop.Office.Core.StringOperate.Alert("请输入列名！");
                return;
            }
            comboBox1.Text = comboBox1.Text.Trim();
            foreach (RadioButton rb in groupSelect.Controls)
            {
                // Every control in groupSelect must be a RadioButton with an integer Tag, or the
                // cast or conversion throws. With none checked, iType keeps its value.
                if (rb.Checked) iType = Convert.ToInt32(rb.Tag);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
