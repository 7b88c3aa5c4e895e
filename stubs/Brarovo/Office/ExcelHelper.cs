// Stand-in for the host application's Excel automation helper (Brarovo.UI.Common.Helpers): Excel can't be had here.
using System;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>Excel over COM. There is no Excel here: ExcelInstalled() says so and the rest is never reached.</summary>
    public class ExcelHelper : IDisposable
    {
        public ExcelHelper(bool visible)
        {
        }

        public static bool ExcelInstalled()
        {
            return false;
        }

        public object OpenFile(string path, bool readOnly, bool visible) => throw NoExcel();

        public static object GetFirstWorkbook(object excel) => throw NoExcel();

        public static object GetSheet(object workbook, int index) => throw NoExcel();

        public static void PerformAutoScale(object excel, object sheet) => throw NoExcel();

        public static void ActivateFirstCell(object sheet) => throw NoExcel();

        public void SaveChanges(object excel, object workbook, string path) => throw NoExcel();

        public void Dispose()
        {
        }

        private static Exception NoExcel() => new NotSupportedException("Microsoft Excel не установлен.");
    }
}
