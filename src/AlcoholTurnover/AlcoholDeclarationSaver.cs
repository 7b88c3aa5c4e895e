/*
 * Saves an AlcoholDeclarationSaveModel to a file as XML and reads it back, using one XmlSerializer
 * created once for the type and shared by both methods. Neither method throws on I/O or format
 * errors: each logs the exception and reports it through a false result and an error message.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using log4net;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Сохранение декларации в файл и загрузка из файла
    /// </summary>
    public class AlcoholDeclarationSaver
    {
        private static readonly ILog log = LogFactory.Instance.GetLogger<AlcoholDeclarationSaver>();

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(AlcoholDeclarationSaveModel));

        public static bool TrySaveDeclaration(AlcoholDeclarationSaveModel model, string fileName, out string errorMessage)
        {
            errorMessage = null;
            try
            {
                // File.Create replaces any existing file of that name.
                using (var stream = File.Create(fileName))
                {
                    serializer.Serialize(stream, model);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // The message is the localized template filled with the file name, followed by the
                // exception text on a new line.
                errorMessage = string.Format(Resources.SaveDataToFileFailText, fileName) + Environment.NewLine + ex.Message;
                return false;
            }
        }

        public static bool TryLoadDeclaration(string fileName, out AlcoholDeclarationSaveModel model, out string errorMessage)
        {
            errorMessage = null;
            model = null;
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    model = (AlcoholDeclarationSaveModel) serializer.Deserialize(stream);
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                // XmlSerializer wraps parse errors in an InvalidOperationException whose inner
                // exception holds the cause, so the inner message is shown when present; model
                // stays null on failure.
                errorMessage = (ex.InnerException ?? ex).Message;
                return false;
            }
        }
    }
}
