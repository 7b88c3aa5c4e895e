// Stand-in for the host application's UI: typed row access on grid views.
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Framework.InterfaceElements
{
    public static class GridViewExtensions
    {
        public static T GetRow<T>(this GridView view, int rowHandle) where T : class
        {
            return view.GetRow(rowHandle) as T;
        }

        public static T GetFocusedRow<T>(this GridView view) where T : class
        {
            return view.GetRow(view.FocusedRowHandle) as T;
        }
    }
}
