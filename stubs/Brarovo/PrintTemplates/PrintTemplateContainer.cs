// Stand-in for the host's Brarovo.UI.PrintTemplates: the base of a print template, a component holding its Stimulsoft report, and the host's preview of it.
using Stimulsoft.Report;
using System.Windows.Forms;

namespace Brarovo.UI.PrintTemplates
{
    public class PrintTemplateContainer : UserControl
    {
        protected StiReport stiReport;

        public PrintTemplateContainer()
        {
            stiReport = new StiReport();
        }

        /// <summary>Chooses the report engine the template was laid out for; the stand-in report has one engine.</summary>
        protected void SetupEngineVersionV2()
        {
        }

        /// <summary>The host's preview: shows the template's report in the preview window (not modal).</summary>
        public StiPreviewForm ShowPreview()
        {
            return stiReport.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                stiReport.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
