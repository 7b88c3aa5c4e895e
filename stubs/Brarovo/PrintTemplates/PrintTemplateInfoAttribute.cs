// Stand-in for the host's Brarovo.UI.PrintTemplates: names a print template and the resource key of its title.
using System;

namespace Brarovo.UI.PrintTemplates
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class PrintTemplateInfoAttribute : Attribute
    {
        public PrintTemplateInfoAttribute(string templateName)
        {
        }

        public string ResourceKeyForTitle { get; set; }
    }
}
