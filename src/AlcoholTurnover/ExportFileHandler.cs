/*
 * Saves an exported XML document in the user's personal documents folder and then selects the
 * saved file in Windows Explorer. A null document does nothing. A failed save is reported in a
 * message box rather than thrown, and Explorer opens only if a file exists at the target path.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;

namespace Brarovo.UI.AlcoholTurnover
{
    public class ExportFileHandler
    {
        public void SaveXmlDocument(XmlDocument xmlDoc, string fileName)
        {
            if (xmlDoc != null)
            {
                string fileNameToSave = FileHelper.NormalizeFileName(fileName, ' ');
                string filePathToSave = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileNameToSave);

                SaveExportedXml(xmlDoc, filePathToSave);

                OpenInExplorer(filePathToSave);
            }
        }

        private void SaveExportedXml(XmlDocument xmlDoc, string fileNameToSave)
        {
            try
            {
                xmlDoc.Save(fileNameToSave);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format(Resources.SaveDataToFileFailText, fileNameToSave) + System.Environment.NewLine + ex.Message);
            }
        }

        private void OpenInExplorer(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            // The /select switch highlights the file in its folder, and the quotes keep a path
            // that contains spaces together as one argument.
            Process.Start(new ProcessStartInfo("explorer.exe", "/select, \"" + fileName + "\"")
            {
                UseShellExecute = true
            });
        }
    }
}
