// A stand-in for the DataGridView printing library, written for this project with only the
// members it calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Printing.DataGridViewPrint.Tools
{
    /// <summary>
    /// Prints the column headers and rows of a DataGridView through a PrintDocument, page after
    /// page, with the title on the first page of each page width of columns and an optional header
    /// and footer on every page.
    /// </summary>
    public class PrintingDataGridViewProvider
    {
        // Grid widths are screen pixels (96 per inch); printing units are hundredths of an inch.
        private const float PixelsToPrintUnits = 100f / 96f;
        private const float CellPadding = 3f;

        private DataGridView grid;
        private bool printAllRows;
        private bool wrapText;
        private bool fitToPageWidth;
        private PrintBlock title;
        private PrintBlock header;
        private PrintBlock footer;

        private List<DataGridViewRow> rows;
        private List<List<DataGridViewColumn>> columnBands;
        private int bandIndex;
        private int rowIndex;
        private bool monoPrinterPage;

        /// <summary>
        /// Hooks the document so that printing it prints the grid as it stands at that time.
        /// </summary>
        /// <param name="printAllRows">True prints every row; false only the selected rows.</param>
        /// <param name="wrapText">True wraps long cell texts onto more lines; false cuts them off.</param>
        /// <param name="fitToPageWidth">True shrinks a table wider than the page to the page width;
        /// false prints each page width of columns on pages of its own.</param>
        /// <param name="title">Printed above the table on its first page; may be null.</param>
        /// <param name="header">Printed at the top of every page; may be null.</param>
        /// <param name="footer">Printed at the bottom of every page; may be null.</param>
        public static PrintingDataGridViewProvider Create(PrintDocument document, DataGridView grid, bool printAllRows,
            bool wrapText, bool fitToPageWidth, PrintBlock title, PrintBlock header, PrintBlock footer)
        {
            PrintingDataGridViewProvider provider = new PrintingDataGridViewProvider { grid = grid, printAllRows = printAllRows,
                wrapText = wrapText, fitToPageWidth = fitToPageWidth, title = title, header = header, footer = footer };
            document.BeginPrint += provider.Document_BeginPrint;
            document.PrintPage += provider.Document_PrintPage;
            return provider;
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible
                && (printAllRows || r.Selected || r.Cells.Cast<DataGridViewCell>().Any(c => c.Selected))).ToList();
            columnBands = null; // Split at the first page, when the page width is known.
            bandIndex = 0;
            rowIndex = 0;
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            monoPrinterPage = Type.GetType("Mono.Runtime") != null && !(((PrintDocument)sender).PrintController is PreviewPrintController);
            RectangleF area = e.MarginBounds;
            float top = area.Top;
            float bottom = area.Bottom;
            if (header != null)
            {
                top += DrawBlock(graphics, header, area.X, top, area.Width);
            }
            if (footer != null)
            {
                bottom -= graphics.MeasureString(footer.Text, footer.Font, (int)area.Width).Height;
                DrawBlock(graphics, footer, area.X, bottom, area.Width);
            }
            if (title != null && rowIndex == 0)
            {
                // The space below the title is half a line.
                top += DrawBlock(graphics, title, area.X, top, area.Width) + title.Font.GetHeight(graphics) / 2;
            }
            if (columnBands == null)
            {
                columnBands = SplitColumns(area.Width);
            }

            // The grid is drawn in its own units, shrunk where it is wider than the page.
            List<DataGridViewColumn> columns = columnBands[bandIndex];
            float scale = Math.Min(1f, area.Width / columns.Sum(c => c.Width * PixelsToPrintUnits));
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(area.X, top);
            graphics.ScaleTransform(scale, scale);
            float y = DrawRow(graphics, columns, null, 0f);
            int firstRowIndex = rowIndex;
            while (rowIndex < rows.Count)
            {
                float height = RowHeight(graphics, columns, rows[rowIndex]);
                // A row is cut off at the page bottom only when it does not fit on a page of its own.
                if (y + height > (bottom - top) / scale && rowIndex > firstRowIndex)
                {
                    break;
                }
                y += DrawRow(graphics, columns, rows[rowIndex], y);
                rowIndex++;
            }
            graphics.Restore(state);

            if (rowIndex >= rows.Count)
            {
                bandIndex++;
                rowIndex = 0;
            }
            e.HasMorePages = bandIndex < columnBands.Count;
        }

        private List<List<DataGridViewColumn>> SplitColumns(float pageWidth)
        {
            List<List<DataGridViewColumn>> bands = new List<List<DataGridViewColumn>> { new List<DataGridViewColumn>() };
            float width = 0f;
            foreach (DataGridViewColumn column in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
            {
                float columnWidth = column.Width * PixelsToPrintUnits;
                if (!fitToPageWidth && bands.Last().Count > 0 && width + columnWidth > pageWidth)
                {
                    bands.Add(new List<DataGridViewColumn>());
                    width = 0f;
                }
                bands.Last().Add(column);
                width += columnWidth;
            }
            return bands;
        }

        /// <summary>The cell of the column in the row, or its header cell when row is null.</summary>
        private static DataGridViewCell GetCell(DataGridViewColumn column, DataGridViewRow row, out string text)
        {
            DataGridViewCell cell = row == null ? column.HeaderCell : row.Cells[column.Index];
            text = row == null ? column.HeaderText : Convert.ToString(cell.FormattedValue);
            return cell;
        }

        private float RowHeight(Graphics graphics, List<DataGridViewColumn> columns, DataGridViewRow row)
        {
            float height = 0f;
            foreach (DataGridViewColumn column in columns)
            {
                string text;
                Font font = GetCell(column, row, out text).InheritedStyle.Font ?? grid.Font;
                float textHeight = wrapText
                    ? graphics.MeasureString(text, font, (int)Math.Max(1f, column.Width * PixelsToPrintUnits - 2 * CellPadding)).Height
                    : font.GetHeight(graphics);
                height = Math.Max(height, textHeight);
            }
            return height + 2 * CellPadding;
        }

        /// <summary>Draws the row, or the column headers when row is null, and returns its height.</summary>
        private float DrawRow(Graphics graphics, List<DataGridViewColumn> columns, DataGridViewRow row, float y)
        {
            float height = RowHeight(graphics, columns, row);
            float x = 0f;
            foreach (DataGridViewColumn column in columns)
            {
                string text;
                DataGridViewCellStyle style = GetCell(column, row, out text).InheritedStyle;
                RectangleF bounds = new RectangleF(x, y, column.Width * PixelsToPrintUnits, height);
                if (row == null)
                {
                    graphics.FillRectangle(Brushes.Gainsboro, bounds);
                }
                graphics.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                string alignment = style.Alignment.ToString();
                using (StringFormat format = new StringFormat(wrapText ? 0 : StringFormatFlags.NoWrap))
                {
                    format.Alignment = alignment.EndsWith("Right") ? StringAlignment.Far
                        : alignment.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    bounds.Inflate(-CellPadding, -CellPadding);
                    DrawText(graphics, text, style.Font ?? grid.Font, style.ForeColor.IsEmpty ? Color.Black : style.ForeColor, bounds, format);
                }
                x += column.Width * PixelsToPrintUnits;
            }
            return height;
        }

        /// <summary>Draws the block wrapped to the width and returns its height.</summary>
        private float DrawBlock(Graphics graphics, PrintBlock block, float x, float y, float width)
        {
            // Measured at the width DrawText lays it out in, so both wrap the same lines.
            float height = graphics.MeasureString(block.Text, block.Font, (int)(monoPrinterPage ? width * 0.96f : width)).Height;
            using (StringFormat format = new StringFormat())
            {
                DrawText(graphics, block.Text, block.Font, block.Color, new RectangleF(x, y, width, height), format);
            }
            return height;
        }

        /// <summary>Draws the text in the bounds, cut off at their edges.</summary>
        private void DrawText(Graphics graphics, string text, Font font, Color color, RectangleF bounds, StringFormat format)
        {
            GraphicsState state = graphics.Save();
            graphics.SetClip(bounds, CombineMode.Intersect);
            format.FormatFlags |= StringFormatFlags.NoClip;
            if (monoPrinterPage)
            {
                // Mono draws text on a printer page with the font 96/72 too large and the layout
                // rectangle read as points rather than hundredths of an inch (the page unit of a
                // printed page); this undoes both.
                graphics.ScaleTransform(0.75f, 0.75f);
                bounds = new RectangleF(bounds.X * 0.96f, bounds.Y * 0.96f, bounds.Width * 0.96f, bounds.Height * 0.96f);
            }
            using (Brush brush = new SolidBrush(color))
            {
                graphics.DrawString(text, font, brush, bounds, format);
            }
            graphics.Restore(state);
        }
    }
}
