// Stand-in for the Stimulsoft report library: a design-time data source of a report (name and the object behind it).
namespace Stimulsoft.Report.Design
{
    public class StiReportDataSource
    {
        public StiReportDataSource(string name, object item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; set; }

        public object Item { get; set; }
    }
}
