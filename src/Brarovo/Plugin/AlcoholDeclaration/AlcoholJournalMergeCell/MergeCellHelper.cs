/*
 * Draws a run of adjacent visible columns in chosen grid rows as one cell with a single text. The
 * constructor subscribes to the view's CustomDrawCell event, and AddMergedCells records a column
 * range and a text for each row handle. For every cell that falls inside a recorded range, the
 * handler joins the bounds of all columns in that range, then fills, outlines and labels that
 * area. It then marks the event handled, so the grid skips its own drawing of that cell. The
 * dictionary keyed by row handle is the only state the calls share. UnsubscribeAndClear detaches
 * the handler and empties that dictionary.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalMergeCell
{
    /// <summary>
    /// Объединение ячеек строки по горизонтали: ячейки видимых колонок с первой по последнюю
    /// рисуются одной ячейкой с заданным текстом, в оформлении ячейки.
    /// </summary>
    public class MergeCellHelper
    {
        private readonly GridView view;
        /// <summary>
        /// Holds one range per row handle; adding a range again for the same row replaces the
        /// earlier one.
        /// </summary>
        private readonly Dictionary<int, MergedCells> mergedCells = new Dictionary<int, MergedCells>();

        public MergeCellHelper(GridView view)
        {
            this.view = view;
            view.CustomDrawCell += View_CustomDrawCell;
        }

        /// <summary>
        /// First and Last are inclusive visible indexes: 0 and 3 merge the first four visible
        /// columns. Nothing checks them, so if First is greater than Last, no cell ever matches.
        /// </summary>
        public void AddMergedCells(int rowHandle, int firstColumnVisibleIndex, int lastColumnVisibleIndex, string text)
        {
            mergedCells[rowHandle] = new MergedCells(firstColumnVisibleIndex, lastColumnVisibleIndex, text);
        }

        /// <summary>
        /// Leaves the CustomDrawCell subscription in place, so the helper can be filled again with
        /// AddMergedCells.
        /// </summary>
        public void ClearMergedCellsCollection()
        {
            mergedCells.Clear();
        }

        public void UnsubscribeAndClear()
        {
            view.CustomDrawCell -= View_CustomDrawCell;
            ClearMergedCellsCollection();
        }

        private void View_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            MergedCells cells;
            // Cells with no column, and rows with no recorded range, are drawn by the grid as
            // usual.
            if (e.Column == null || !mergedCells.TryGetValue(e.RowHandle, out cells)) return;

            var visibleIndex = e.Column.VisibleIndex;
            // Every cell inside the range paints the whole merged area. Each later cell repaints
            // the same picture over the earlier ones.
            if (visibleIndex < cells.First || visibleIndex > cells.Last) return;

            var viewInfo = view.GetViewInfo() as GridViewInfo;
            var bounds = Rectangle.Empty;
            foreach (var column in view.Columns.Where(c => c.VisibleIndex >= cells.First && c.VisibleIndex <= cells.Last))
            {
                // A column with no cell info adds nothing to the union. If the range is 0..3 and
                // only columns 0..2 have cell info, only their area is painted.
                var cellInfo = viewInfo == null ? null : viewInfo.GetGridCellInfo(e.RowHandle, column);
                if (cellInfo != null)
                    bounds = bounds.IsEmpty ? cellInfo.Bounds : Rectangle.Union(bounds, cellInfo.Bounds);
            }
            // If no column gave bounds, the current cell's own rectangle is used instead.
            if (bounds.IsEmpty) bounds = e.Bounds;

            var font = e.Appearance.Font ?? view.GridControl.Font;
            using (var brush = new SolidBrush(e.Appearance.BackColor))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            // Width and height are reduced by 1 so the right and bottom edges of the frame fall
            // inside the filled area.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            // The text is inset by 2 pixels at the sides and 1 at the top and bottom. EndEllipsis
            // cuts long text with "…", and NoPrefix prints '&' as a literal character.
            TextRenderer.DrawText(e.Graphics, cells.Text ?? string.Empty, font, Rectangle.Inflate(bounds, -2, -1),
                e.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : e.Appearance.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            // Marks the cell as drawn, so the grid does not paint its own content over the merged
            // area.
            e.Handled = true;
        }

        private sealed class MergedCells
        {
            public MergedCells(int first, int last, string text)
            {
                First = first;
                Last = last;
                Text = text;
            }

            public int First { get; private set; }
            public int Last { get; private set; }
            public string Text { get; private set; }
        }
    }
}
