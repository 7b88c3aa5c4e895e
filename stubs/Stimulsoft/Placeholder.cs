namespace Stimulsoft.Report { }
