// Stand-in for DevExpress printing (DevExpress.XtraPrinting): the .xlsx export of text bricks, through ClosedXML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Lays bricks into a sheet: every distinct left/right edge starts a column and every distinct top/bottom edge a row;
    /// a brick covering several of them becomes a merged cell with its text, font, fill, borders and alignment.
    /// </summary>
    internal static class XlsxBrickWriter
    {
        private const float PixelsPerCharacter = 7f;
        private const float PointsPerPixel = 0.75f;

        public static void Write(IEnumerable<Brick> bricks, string filePath)
        {
            var list = bricks.Where(b => b.Rect.Width > 0 && b.Rect.Height > 0).ToList();
            var xs = Edges(list.SelectMany(b => new[] { b.Rect.Left, b.Rect.Right }));
            var ys = Edges(list.SelectMany(b => new[] { b.Rect.Top, b.Rect.Bottom }));

            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Лист1");
                for (var i = 0; i + 1 < xs.Count; i++)
                    sheet.Column(i + 1).Width = (xs[i + 1] - xs[i]) / PixelsPerCharacter;
                for (var i = 0; i + 1 < ys.Count; i++)
                    sheet.Row(i + 1).Height = (ys[i + 1] - ys[i]) * PointsPerPixel;

                foreach (var brick in list)
                {
                    var firstColumn = xs.IndexOf(Round(brick.Rect.Left)) + 1;
                    var lastColumn = xs.IndexOf(Round(brick.Rect.Right));
                    var firstRow = ys.IndexOf(Round(brick.Rect.Top)) + 1;
                    var lastRow = ys.IndexOf(Round(brick.Rect.Bottom));
                    var range = sheet.Range(firstRow, firstColumn, lastRow, lastColumn);
                    if (firstRow != lastRow || firstColumn != lastColumn) range.Merge();

                    var textBrick = brick as TextBrick;
                    if (textBrick != null && !string.IsNullOrEmpty(textBrick.Text))
                    {
                        var cell = sheet.Cell(firstRow, firstColumn);
                        cell.SetValue(textBrick.Text);
                        cell.DataType = XLDataType.Text;
                    }
                    Format(range, brick, textBrick);
                }

                workbook.SaveAs(filePath);
            }
        }

        private static void Format(IXLRange range, Brick brick, TextBrick textBrick)
        {
            var style = range.Style;
            if (brick.BackColor.A != 0)
            {
                style.Fill.BackgroundColor = XLColor.FromColor(brick.BackColor);
            }
            if ((brick.Sides & BorderSide.Left) != 0) style.Border.LeftBorder = XLBorderStyleValues.Thin;
            if ((brick.Sides & BorderSide.Right) != 0) style.Border.RightBorder = XLBorderStyleValues.Thin;
            if ((brick.Sides & BorderSide.Top) != 0) style.Border.TopBorder = XLBorderStyleValues.Thin;
            if ((brick.Sides & BorderSide.Bottom) != 0) style.Border.BottomBorder = XLBorderStyleValues.Thin;
            if (textBrick == null) return;

            style.Alignment.WrapText = true;
            style.Alignment.Horizontal = textBrick.HorzAlignment == HorzAlignment.Center ? XLAlignmentHorizontalValues.Center
                : textBrick.HorzAlignment == HorzAlignment.Far ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.Left;
            style.Alignment.Vertical = textBrick.VertAlignment == VertAlignment.Bottom ? XLAlignmentVerticalValues.Bottom
                : textBrick.VertAlignment == VertAlignment.Center ? XLAlignmentVerticalValues.Center : XLAlignmentVerticalValues.Top;
            if (textBrick.Font != null)
            {
                style.Font.FontName = textBrick.Font.Name;
                style.Font.FontSize = textBrick.Font.SizeInPoints;
                style.Font.Bold = textBrick.Font.Bold;
                style.Font.Italic = textBrick.Font.Italic;
                if (textBrick.Font.Underline) style.Font.Underline = XLFontUnderlineValues.Single;
            }
        }

        private static List<float> Edges(IEnumerable<float> values) => values.Select(Round).Distinct().OrderBy(v => v).ToList();

        private static float Round(float value) => (float)Math.Round(value, 1);
    }
}
