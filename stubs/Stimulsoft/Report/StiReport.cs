// Stand-in for the Stimulsoft report library: the report keeps its layout text and the data registered with RegData; Show opens a plain preview of that data.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report
{
    public class StiReport : Component
    {
        private readonly List<KeyValuePair<string, object>> registeredData = new List<KeyValuePair<string, object>>();

        public string[] ReferencedAssemblies { get; set; }

        public string ReportAlias { get; set; }

        public string ReportName { get; set; }

        public string ReportGuid { get; set; }

        /// <summary>Layout of the report; the stand-in prints it as the preview's heading.</summary>
        public string ReportSource { get; set; }

        public List<StiReportDataSource> ReportDataSources { get; } = new List<StiReportDataSource>();

        /// <summary>Data registered with RegData, in the order registered.</summary>
        public IList<KeyValuePair<string, object>> RegisteredData
        {
            get { return registeredData.AsReadOnly(); }
        }

        /// <summary>Registers data under the name the layout refers to it by; a name registered again is replaced.</summary>
        public void RegData(string name, object data)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            registeredData.RemoveAll(kvp => kvp.Key == name);
            registeredData.Add(new KeyValuePair<string, object>(name, data));
        }

        /// <summary>Opens the preview window (not modal) and returns it.</summary>
        public StiPreviewForm Show()
        {
            var form = new StiPreviewForm(this);
            form.Show();
            return form;
        }
    }
}
