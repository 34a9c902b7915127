// 替身：Microsoft.Office.Interop.Excel 的替身（不是 Excel 本身）。
// src/ 只以 using 引用这个命名空间，没有调用它的成员；这里只有命名空间和 Excel 应用程序的类名。
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
    }
}
