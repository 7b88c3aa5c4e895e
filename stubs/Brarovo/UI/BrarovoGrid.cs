// Stand-in for the host application's UI: the Brarovo grid, its view and columns, and its context menu.
using System;
using System.Collections.Generic;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public enum ActionType
    {
        DeleteRow
    }

    public class ContextMenuActionArgs : EventArgs
    {
        public ContextMenuActionArgs(ActionType action, int rowHandle)
        {
            Action = action;
            RowHandle = rowHandle;
        }

        public ActionType Action { get; }

        public int RowHandle { get; }
    }

    /// <summary>Makes the context menu items of a Brarovo grid; each one raises the grid's ContextAction.</summary>
    public class DefaultMenuItemsFactory
    {
        public virtual IEnumerable<DXMenuItem> CreateItems(BrarovoGrid grid, int rowHandle, bool inRow)
        {
            if (grid.ShowDeleteMenuItem && inRow)
                yield return new DXMenuItem("Удалить", (s, e) => grid.RaiseContextAction(ActionType.DeleteRow, rowHandle));
        }
    }

    public class BrarovoGrid : GridControl
    {
        public bool ColumnsRemovingAvailable { get; set; }
        public bool RestoreLayout { get; set; }
        public bool ShowAddMenuItem { get; set; }
        public bool ShowClipboardMenu { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowDeleteMenuItem { get; set; }
        public bool ShowEditMenuItem { get; set; }
        public bool UseMultyColumnSortHelper { get; set; }
        public DefaultMenuItemsFactory MenuItemsFactory { get; set; } = new DefaultMenuItemsFactory();

        public event EventHandler<ContextMenuActionArgs> ContextAction;

        /// <summary>Applies the grid's settings to its view: the stand-in's settings are read when used, so nothing is left to do.</summary>
        public void UpdateSettings()
        {
        }

        internal void RaiseContextAction(ActionType action, int rowHandle)
        {
            ContextAction?.Invoke(this, new ContextMenuActionArgs(action, rowHandle));
        }

        protected override void OnPopupMenuShowing(GridMenuEventArgs e)
        {
            base.OnPopupMenuShowing(e);
            if (!ShowContextMenu || MenuItemsFactory == null) return;
            foreach (var item in MenuItemsFactory.CreateItems(this, e.HitInfo.RowHandle, e.HitInfo.InRow))
            {
                e.Menu.Items.Add(item);
            }
        }
    }

    public class BrarovoGridView : GridView
    {
        public bool AllowCopy { get; set; }
        public bool AllowCut { get; set; }
        public bool AllowPaste { get; set; }
        public object ExcelExportGridHeader { get; set; }
    }

    public class BrarovoGridColumn : GridColumn
    {
        public bool AllowCopy { get; set; }
        public bool AllowPaste { get; set; }
        public string BoundedDataId { get; set; }
    }
}
