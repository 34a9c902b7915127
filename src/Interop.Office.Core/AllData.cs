/*
 * Holds process-wide state, namely the program folder and the SolidWorks application object, plus
 * small helpers. These create a document from a template, set a part configuration's material, and
 * build a DBMethod whose Data Source is a .mdb file named after a dbnames value in the program
 * folder.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace Interop.Office.Core
{
    internal enum dbnames
    {
        symbol
    }

    internal class AllData
    {
        internal static string StartUpPath = Application.StartupPath;
        internal static SldWorks iSwApp = null;

        //用模板新建一个文档
        internal static object NewDoc(bool bIsAsm, bool bVisible, string strTemplate)
        {
            // iSwApp must already be set, which Program.Main does; only the template path is
            // passed to NewDocument.
            return iSwApp.NewDocument(strTemplate, 0, 0, 0);
        }

        //设置零件某个配置的材料
        internal static bool setPartMaterial(ModelDoc2 swModel, PartDoc pd, string strDatabase, string cfgName, string strMaterial)
        {
            pd.SetMaterialPropertyName2(cfgName, strDatabase, strMaterial);
            return true;
        }

        //程序目录下的数据库
        internal static DBMethod getDBMethod(dbnames db)
        {
            DBMethod dbm = new DBMethod();
            // For dbnames.symbol the Data Source is the program folder plus \symbol.mdb; DBMethod
            // reads only that part of the string.
            dbm.Connstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + StartUpPath + "\\" + db.ToString() + ".mdb;Persist Security Info=True";
            return dbm;
        }
    }
}
