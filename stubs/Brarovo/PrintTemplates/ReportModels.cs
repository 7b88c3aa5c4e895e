// Stand-in for the host's Brarovo.UI.PrintTemplates.ReportModels: the plug-in only imports this namespace.
namespace Brarovo.UI.PrintTemplates.ReportModels
{
    internal static class ReportModelsNamespace
    {
    }
}
