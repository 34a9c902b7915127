/*
 * Creates a company folder under a category folder of the library and adds a matching node to each
 * open form that has a tree named tv1List. The constructor proposes the next three-digit number
 * from the existing subfolder names. btnOK_Click checks the input, creates the folder with an md_b
 * subfolder and a cmp.cfg holding the company name, then inserts the node and selects it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //在选中的分类下新建企业：企业目录（三位编号 + 名称）、md_b 目录和企业配置 cmp.cfg，然后树上显示这个企业
    internal partial class AddCompany : Form
    {
        private string strTypeName = "";

        //strTypeName：分类节点的 Name（分类目录名）；编号默认是分类下最大的编号加一
        internal AddCompany(string strTypeName)
        {
            InitializeComponent();
            this.strTypeName = strTypeName;
            // Starting at 100 makes the first proposal 101 when the category has no numbered
            // folders. For example, folders 101x and 105y give max 105 and propose 106. Only names
            // longer than three characters whose first three characters parse as an integer count.
            int max = 100;
            DirectoryInfo di = new DirectoryInfo(TNInfoWeb.strBasePath + strTypeName);
            if (di.Exists)
            {
                foreach (DirectoryInfo sub in di.GetDirectories())
                {
                    int k;
                    if (sub.Name.Length > 3 && int.TryParse(sub.Name.Substring(0, 3), out k)) max = Math.Max(max, k);
                }
            }
            txtNum.Text = (max + 1).ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string num = txtNum.Text.Trim();
            // The number is checked by length only, and the folder name is the number followed by
            // the name, e.g. 106 and Valves give 106Valves.
            if (name.Length == 0 || num.Length != 3)
            {
                StringOperate.Alert("请输入企业名称和三位的编号！");
                return;
            }
            string compName = num + name;
            string compPath = TNInfoWeb.strBasePath + strTypeName + "\\" + compName + "\\";
            if (Directory.Exists(compPath))
            {
                StringOperate.Alert("企业目录已经存在！请重新输入");
                return;
            }
            // CreateDirectory also creates the missing company folder above md_b.
            Directory.CreateDirectory(compPath + "md_b");
            string cont = ";属性格式属性名=属性值，分号表示注释" + Environment.NewLine + "生产厂家=" + name + Environment.NewLine;
            new backMethod().WriteTextFileCreate(compPath + "cmp.cfg", cont);

            //树上加上企业节点，与载入树时的企业节点一样
            foreach (Form f in Application.OpenForms)
            {
                Control[] tvs = f.Controls.Find("tv1List", true);
                if (tvs.Length == 0) continue;
                TreeNode[] types = ((TreeView)tvs[0]).Nodes.Find(strTypeName, false);
                if (types.Length == 0) continue;
                // Image index 7 and the child Temp match the company nodes built when the tree
                // loads; the child gives the node an expand button.
                TreeNode sub = new TreeNode(name, 7, 7);
                sub.Name = compName;
                sub.Nodes.Add("Temp");
                types[0].Nodes.Add(sub);
                sub.TreeView.SelectedNode = sub;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
