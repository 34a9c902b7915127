/*
 * Opens the generic table editor on the FillDataList table of the symbol database, sorted by
 * category, with a title set before the form loads.
 */
namespace Interop.Office.Core
{
    //下拉列表数据库：属性栏下拉列表的数据，每行一个类别和它的一个数据（表 FillDataList）
    internal class AddPPageType : DisplayTable
    {
        internal AddPPageType()
            : base("FillDataList", AllData.getDBMethod(dbnames.symbol), "select * from [FillDataList] order by [类别]")
        {
            Title = "下拉列表数据库";
        }
    }
}
