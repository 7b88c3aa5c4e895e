// Stand-in for the host application's framework resources (Brarovo.Framework.Properties): the strings the plug-in reads.
namespace Brarovo.Framework.Properties
{
    public static class Resources
    {
        public static string ExcelExportControlDefaultExcelFileExtension => ".xlsx";
    }
}
