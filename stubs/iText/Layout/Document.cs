// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: the document, which lays elements
// out in a top-down flow between the margins, places fixed-position ones and writes the file
// on Close.

using System;
using System.Collections.Generic;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace iText.Layout
{
    /// <summary>
    /// Lays paragraphs, tables and images out on the pages of a PdfDocument. The flow starts at
    /// the top margin of the first page; text is DejaVu Sans (bold: DejaVu Sans Bold), each line
    /// 1.2 times the font size high.
    /// </summary>
    public class Document
    {
        private const float DefaultFontSize = 12;
        private const float LineSpacing = 1.2f;   // line height, times the font size
        private const float BaselineRise = 0.25f; // baseline above the line's bottom, times the font size
        private const float CellPadding = 2;

        private readonly PdfDocument pdf;
        private float topMargin = 36, rightMargin = 36, bottomMargin = 36, leftMargin = 36;
        private int flowPage = -1; // index of the page the flow is on; -1 until it starts
        private float flowTop;     // y of the top of the room left on that page

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            pdf = pdfDoc;
            pdf.DefaultPageSize = pageSize;
        }

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin)
        {
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
            this.leftMargin = leftMargin;
        }

        /// <summary>
        /// Writes the paragraph, unwrapped, on the last page: y is the bottom of the text (the
        /// baseline is a quarter of the font size above it), x its left edge, centre or right edge.
        /// </summary>
        public Document ShowTextAligned(Paragraph p, float x, float y, TextAlignment textAlign)
        {
            PdfPage page = pdf.PageCount == 0 ? pdf.AddNewPage() : pdf.GetPage(pdf.PageCount - 1);
            Block block = Lay(page, p, null, null, null, float.PositiveInfinity);
            block.Align = textAlign;
            Draw(page, block, x, x, y + block.TextHeight);
            return this;
        }

        public Document Add(Paragraph element)
        {
            PdfPage page = FlowPage();
            if (element.HasFixedPosition)
            {
                Block placed = Lay(page, element, null, null, null, element.Width);
                Draw(page, placed, element.Left, element.Left + element.Width, element.Bottom + placed.TextHeight);
                return this;
            }

            float width = page.Width - leftMargin - rightMargin;
            Block block = Lay(page, element, null, null, null, width);
            page = Reserve(block.Height);
            Draw(page, block, leftMargin, leftMargin + width, flowTop);
            flowTop -= block.Height;
            return this;
        }

        public Document Add(Image image)
        {
            if (image.HasFixedPosition)
            {
                FlowPage().DrawImage(image.Data, image.Left, image.Bottom, image.Width, image.Height);
                return this;
            }

            PdfPage page = Reserve(image.Height);
            flowTop -= image.Height;
            page.DrawImage(image.Data, leftMargin, flowTop, image.Width, image.Height);
            return this;
        }

        /// <summary>Moves the flow to the next page, adding it only if the document has none yet.</summary>
        public Document Add(AreaBreak areaBreak)
        {
            FlowPage();
            MoveFlowTo(flowPage + 1);
            return this;
        }

        /// <summary>
        /// Draws the table in the flow, shifted by its relative position; a row that would cross
        /// the bottom margin goes, after the header rows again, to the next page.
        /// </summary>
        public Document Add(Table table)
        {
            float[] widths = table.ColumnWidths();
            float left = leftMargin + table.ShiftRight;
            List<Cell[]> header = Rows(table.HeaderCells, table.Columns);
            List<Cell[]> body = Rows(table.Cells, table.Columns);

            // Start on a new page if not even the header and the first row fit.
            PdfPage page = FlowPage();
            float needed = table.ShiftDown;
            foreach (Cell[] row in header)
            {
                needed += RowHeight(LayRow(page, table, row, widths));
            }
            if (body.Count > 0)
            {
                needed += RowHeight(LayRow(page, table, body[0], widths));
            }
            page = Reserve(needed);

            float top = DrawRows(page, table, header, widths, left, flowTop);
            bool rowOnPage = false;
            foreach (Cell[] row in body)
            {
                List<Block>[] cells = LayRow(page, table, row, widths);
                float height = RowHeight(cells);
                if (rowOnPage && top - table.ShiftDown - height < bottomMargin)
                {
                    MoveFlowTo(flowPage + 1);
                    page = pdf.GetPage(flowPage);
                    top = DrawRows(page, table, header, widths, left, flowTop);
                }
                DrawRow(page, table, row, cells, widths, left, top - table.ShiftDown, height);
                top -= height;
                rowOnPage = true;
            }
            flowTop = top;
            return this;
        }

        /// <summary>Writes the PDF to the file given to the PdfWriter.</summary>
        public void Close()
        {
            pdf.Close();
        }

        // ---- the flow ----

        private PdfPage FlowPage()
        {
            if (flowPage < 0)
            {
                MoveFlowTo(0);
            }
            return pdf.GetPage(flowPage);
        }

        private void MoveFlowTo(int index)
        {
            while (pdf.PageCount <= index)
            {
                pdf.AddNewPage();
            }
            flowPage = index;
            flowTop = pdf.GetPage(index).Height - topMargin;
        }

        // Returns the flow page, first moving to the next one when height does not fit in the
        // room left, unless nothing has been put on this page yet.
        private PdfPage Reserve(float height)
        {
            PdfPage page = FlowPage();
            bool pageEmpty = flowTop >= page.Height - topMargin;
            if (!pageEmpty && flowTop - height < bottomMargin)
            {
                MoveFlowTo(flowPage + 1);
            }
            return pdf.GetPage(flowPage);
        }

        // ---- tables ----

        private static List<Cell[]> Rows(List<Cell> cells, int columns)
        {
            var rows = new List<Cell[]>();
            for (int i = 0; i < cells.Count; i += columns)
            {
                var row = new Cell[columns];
                for (int c = 0; c < columns && i + c < cells.Count; c++)
                {
                    row[c] = cells[i + c];
                }
                rows.Add(row);
            }
            return rows;
        }

        private static List<Block>[] LayRow(PdfPage page, Table table, Cell[] row, float[] widths)
        {
            var cells = new List<Block>[row.Length];
            for (int c = 0; c < row.Length; c++)
            {
                cells[c] = new List<Block>();
                if (row[c] == null)
                {
                    continue;
                }
                foreach (Paragraph p in row[c].Content)
                {
                    float room = widths[c] - 2 * CellPadding;
                    cells[c].Add(Lay(page, p, row[c].FontSize, row[c].Alignment, table.FontColor, room));
                }
            }
            return cells;
        }

        private static float RowHeight(List<Block>[] cells)
        {
            float content = 0;
            foreach (List<Block> blocks in cells)
            {
                content = Math.Max(content, Height(blocks));
            }
            return content + 2 * CellPadding;
        }

        private static float Height(List<Block> blocks)
        {
            float height = 0;
            foreach (Block b in blocks)
            {
                height += b.Height;
            }
            return height;
        }

        private static float DrawRows(PdfPage page, Table table, List<Cell[]> rows, float[] widths, float left, float top)
        {
            foreach (Cell[] row in rows)
            {
                List<Block>[] cells = LayRow(page, table, row, widths);
                float height = RowHeight(cells);
                DrawRow(page, table, row, cells, widths, left, top - table.ShiftDown, height);
                top -= height;
            }
            return top;
        }

        // Background, then text, then border, cell by cell; top is where the row is drawn.
        private static void DrawRow(PdfPage page, Table table, Cell[] row, List<Block>[] cells, float[] widths,
            float left, float top, float height)
        {
            float x = left;
            for (int c = 0; c < row.Length; c++)
            {
                Cell cell = row[c];
                float w = widths[c];
                if (cell != null)
                {
                    if (cell.Background != null)
                    {
                        page.FillRectangle(x, top - height, w, height, cell.Background);
                    }

                    float slack = height - 2 * CellPadding - Height(cells[c]);
                    float y = top - CellPadding - (table.MiddleAligned ? slack / 2 : 0);
                    foreach (Block b in cells[c])
                    {
                        Draw(page, b, x + CellPadding, x + w - CellPadding, y);
                        y -= b.Height;
                    }

                    if (cell.Border.Width > 0)
                    {
                        page.StrokeRectangle(x, top - height, w, height, ColorConstants.BLACK, cell.Border.Width);
                    }
                }
                x += w;
            }
        }

        // ---- text ----

        // A paragraph broken into lines, with the style it is drawn in.
        private sealed class Block
        {
            internal List<string> Lines;
            internal float Size;
            internal bool Bold;
            internal Color Color;
            internal TextAlignment Align;
            internal float MarginBottom;

            internal float LineHeight => Size * LineSpacing;
            internal float TextHeight => Lines.Count * LineHeight;
            internal float Height => TextHeight + MarginBottom;
        }

        // Settings the paragraph leaves unset come from its container, else the defaults.
        private static Block Lay(PdfPage page, Paragraph p, float? size, TextAlignment? align, Color color, float width)
        {
            var block = new Block
            {
                Size = p.FontSize ?? size ?? DefaultFontSize,
                Bold = p.Bold,
                Color = p.FontColor ?? color ?? ColorConstants.BLACK,
                Align = p.Alignment ?? align ?? TextAlignment.LEFT,
                MarginBottom = p.MarginBottom,
            };
            block.Lines = Wrap(page, p.Text, block.Size, block.Bold, width);
            return block;
        }

        // Breaks at line feeds, then between words so that each line fits in width.
        private static List<string> Wrap(PdfPage page, string text, float size, bool bold, float width)
        {
            var lines = new List<string>();
            foreach (string paragraphLine in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (string word in page.Printable(paragraphLine, bold).Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && !float.IsPositiveInfinity(width) && page.TextWidth(longer, size, bold) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = longer;
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        // Draws the lines downward from top, each aligned between left and right.
        private static void Draw(PdfPage page, Block block, float left, float right, float top)
        {
            for (int i = 0; i < block.Lines.Count; i++)
            {
                string line = block.Lines[i];
                float width = page.TextWidth(line, block.Size, block.Bold);
                float x = block.Align == TextAlignment.CENTER ? (left + right - width) / 2
                    : block.Align == TextAlignment.RIGHT ? right - width
                    : left;
                float baseline = top - (i + 1) * block.LineHeight + block.Size * BaselineRise;
                page.DrawText(line, block.Size, block.Bold, block.Color, x, baseline);
            }
        }
    }
}
