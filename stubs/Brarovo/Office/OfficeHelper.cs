// Stand-in for the host application's Office helpers (Brarovo.UI.Common.Helpers): temp folder, file names, COM object handling.
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.Helpers
{
    public static class OfficeHelper
    {
        /// <summary>The host's folder for exported files: Temp under the host's home path.</summary>
        public static string TEMP_FOLDER_BRAROVO => Path.Combine(Config.HomePath, "Temp");

        public static void CreateTempFolderBrarovo()
        {
            Directory.CreateDirectory(TEMP_FOLDER_BRAROVO);
        }

        /// <summary>The file's path in the folder, with the characters a file name can't hold replaced by '_'.</summary>
        public static string GetNormalizeFilePath(string folder, string fileName)
        {
            return Path.Combine(folder, FileHelper.NormalizeFileName(fileName, '_'));
        }

        /// <summary>Shows or hides an Office application object (late bound).</summary>
        public static void SetObjectVisible(object comObject, bool visible)
        {
            comObject.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, comObject, new object[] { visible });
        }

        public static void ReleaseComReference(ref object comObject)
        {
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
            comObject = null;
        }
    }
}
