/*
 * Tab page hosting an AlcoholDeclarationEditor. Every call to GetTabPageId returns a newly
 * generated id, so no two requests share an id.
 */
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholTabPage : BaseTabPage
    {
        public AlcoholTabPage(string tabName)
            : base(tabName)
        {
            tabHelpIndex = 619;
        }

        public override UserControl CreateControl()
        {
            return new AlcoholDeclarationEditor();
        }

        public override string GetTabPageId()
        {
            return GuidGenerator.Next().ToString();
        }

        /// <summary>
        /// The base class decides first. The editor's OnClosed runs only when closing is allowed,
        /// and the cast assumes the control came from CreateControl.
        /// </summary>
        public override bool Closed(UserControl control)
        {
            if (!base.Closed(control))
            {
                return false;
            }
            ((AlcoholDeclarationEditor)control).OnClosed();
            return true;
        }
    }
}
