// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: the elements a Document lays out.
// They only record settings; Document does the drawing.

using System;
using System.Collections.Generic;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Layout.Borders;
using iText.Layout.Properties;

namespace iText.Layout.Element
{
    /// <summary>
    /// A block of text. Size, colour and alignment left unset are taken from the cell or table
    /// holding it, else 12 points, black, left.
    /// </summary>
    public class Paragraph
    {
        public Paragraph(string text)
        {
            Text = text ?? "";
        }

        internal string Text { get; }
        internal float? FontSize { get; private set; }
        internal Color FontColor { get; private set; }
        internal bool Bold { get; private set; }
        internal TextAlignment? Alignment { get; private set; }
        internal float MarginBottom { get; private set; }
        internal bool HasFixedPosition { get; private set; }
        internal float Left { get; private set; }
        internal float Bottom { get; private set; }
        internal float Width { get; private set; }

        public Paragraph SetFontSize(float fontSize)
        {
            FontSize = fontSize;
            return this;
        }

        public Paragraph SetFontColor(Color fontColor)
        {
            FontColor = fontColor;
            return this;
        }

        public Paragraph SetBold()
        {
            Bold = true;
            return this;
        }

        public Paragraph SetTextAlignment(TextAlignment alignment)
        {
            Alignment = alignment;
            return this;
        }

        /// <summary>Space left below the paragraph when it is laid out in the flow.</summary>
        public Paragraph SetMarginBottom(float value)
        {
            MarginBottom = value;
            return this;
        }

        /// <summary>Takes the paragraph out of the flow: its lines wrap within width and the last
        /// one sits with its bottom at y = bottom.</summary>
        public Paragraph SetFixedPosition(float left, float bottom, float width)
        {
            HasFixedPosition = true;
            Left = left;
            Bottom = bottom;
            Width = width;
            return this;
        }
    }

    /// <summary>A table cell: paragraphs, with a 2-point padding and a 0.5-point black border.</summary>
    public class Cell
    {
        internal List<Paragraph> Content { get; } = new List<Paragraph>();
        internal float? FontSize { get; private set; }
        internal TextAlignment? Alignment { get; private set; }
        internal Color Background { get; private set; }
        internal Border Border { get; private set; } = Border.Default;

        public Cell Add(Paragraph element)
        {
            Content.Add(element);
            return this;
        }

        public Cell SetFontSize(float fontSize)
        {
            FontSize = fontSize;
            return this;
        }

        public Cell SetTextAlignment(TextAlignment alignment)
        {
            Alignment = alignment;
            return this;
        }

        public Cell SetBackgroundColor(Color backgroundColor)
        {
            Background = backgroundColor;
            return this;
        }

        public Cell SetBorder(Border border)
        {
            Border = border ?? Border.NO_BORDER;
            return this;
        }
    }

    /// <summary>
    /// A table: header cells, repeated on each page the table runs onto, then body cells, filled
    /// row by row.
    /// </summary>
    public class Table
    {
        private readonly float[] columnWidths;
        private float? width;

        public Table(float[] columnWidths)
        {
            if (columnWidths == null || columnWidths.Length == 0)
            {
                throw new ArgumentException("A table needs at least one column.", nameof(columnWidths));
            }
            this.columnWidths = (float[])columnWidths.Clone();
        }

        internal List<Cell> HeaderCells { get; } = new List<Cell>();
        internal List<Cell> Cells { get; } = new List<Cell>();
        internal int Columns => columnWidths.Length;
        internal float ShiftRight { get; private set; }
        internal float ShiftDown { get; private set; }
        internal bool MiddleAligned { get; private set; }
        internal Color FontColor { get; private set; }

        /// <summary>Scales the column widths so that they add up to width.</summary>
        public Table SetWidth(float width)
        {
            this.width = width;
            return this;
        }

        public Table AddHeaderCell(Cell headerCell)
        {
            HeaderCells.Add(headerCell);
            return this;
        }

        public Table AddCell(Cell cell)
        {
            Cells.Add(cell);
            return this;
        }

        /// <summary>Draws the table moved from where the flow puts it: left and top move it right
        /// and down, right and bottom move it left and up. The flow itself is not affected.</summary>
        public Table SetRelativePosition(float left, float top, float right, float bottom)
        {
            ShiftRight = left - right;
            ShiftDown = top - bottom;
            return this;
        }

        public Table SetVerticalAlignment(VerticalAlignment verticalAlignment)
        {
            MiddleAligned = verticalAlignment == VerticalAlignment.MIDDLE;
            return this;
        }

        /// <summary>Colour for the text of every cell whose paragraph sets none.</summary>
        public Table SetFontColor(Color fontColor)
        {
            FontColor = fontColor;
            return this;
        }

        internal float[] ColumnWidths()
        {
            float sum = 0;
            foreach (float w in columnWidths)
            {
                sum += w;
            }
            float scale = width.HasValue && sum > 0 ? width.Value / sum : 1;
            return Array.ConvertAll(columnWidths, w => w * scale);
        }
    }

    /// <summary>Moves the document's flow to the next page.</summary>
    public class AreaBreak
    {
        public AreaBreak(AreaBreakType areaBreakType)
        {
        }
    }

    /// <summary>
    /// A PNG or JPEG picture, one point per pixel until scaled. With a fixed position it is placed
    /// by its lower-left corner; otherwise it goes in the flow at the left margin.
    /// </summary>
    public class Image
    {
        public Image(ImageData img)
        {
            Data = img ?? throw new ArgumentNullException(nameof(img));
            Width = img.Width;
            Height = img.Height;
        }

        internal ImageData Data { get; }
        internal float Width { get; private set; }
        internal float Height { get; private set; }
        internal bool HasFixedPosition { get; private set; }
        internal float Left { get; private set; }
        internal float Bottom { get; private set; }

        /// <summary>Scales the picture, keeping its proportions, to the largest size that fits
        /// within fitWidth × fitHeight.</summary>
        public Image ScaleToFit(float fitWidth, float fitHeight)
        {
            float scale = Math.Min(fitWidth / Data.Width, fitHeight / Data.Height);
            Width = Data.Width * scale;
            Height = Data.Height * scale;
            return this;
        }

        public Image SetFixedPosition(float left, float bottom)
        {
            HasFixedPosition = true;
            Left = left;
            Bottom = bottom;
            return this;
        }
    }
}
