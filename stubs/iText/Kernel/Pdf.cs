// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: the output file, the document's
// pages and the drawing primitives every other part paints with (PdfPig's PdfDocumentBuilder
// collects the pages; the bytes are written when the document is closed).

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Graphics.Operations.General;
using UglyToad.PdfPig.Graphics.Operations.PathConstruction;
using UglyToad.PdfPig.Graphics.Operations.PathPainting;
using UglyToad.PdfPig.Graphics.Operations.SpecialGraphicsState;
using UglyToad.PdfPig.Graphics.Operations.TextState;
using UglyToad.PdfPig.Writer;

namespace iText.Kernel.Pdf
{
    /// <summary>The file a PDF is written to. It is created at once and filled on close.</summary>
    public class PdfWriter
    {
        private FileStream stream;

        public PdfWriter(string filename)
        {
            stream = new FileStream(filename, FileMode.Create, FileAccess.Write);
        }

        internal void Write(byte[] pdf)
        {
            if (stream == null)
            {
                return;
            }
            stream.Write(pdf, 0, pdf.Length);
            stream.Dispose();
            stream = null;
        }
    }

    /// <summary>The pages of a PDF being built.</summary>
    public class PdfDocument
    {
        // PdfPig's standard-14 fonts cannot write á, ó, ñ or º; DejaVu (fonts-dejavu-core) can.
        private static readonly string[] FontFiles =
        {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf",
        };

        private readonly PdfWriter writer;
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private readonly List<PdfPage> pages = new List<PdfPage>();
        private readonly PdfDocumentBuilder.AddedFont[] fonts = new PdfDocumentBuilder.AddedFont[2];
        private readonly Dictionary<char, bool>[] glyphs = { new Dictionary<char, bool>(), new Dictionary<char, bool>() };
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer ?? throw new ArgumentNullException(nameof(writer));
        }

        /// <summary>Appends a page of the document's page size and returns it.</summary>
        public PdfPage AddNewPage()
        {
            PageSize size = DefaultPageSize;
            var page = new PdfPage(this, builder.AddPage(size.Width, size.Height), size);
            pages.Add(page);
            return page;
        }

        internal PageSize DefaultPageSize { get; set; } = PageSize.A4;

        internal int PageCount => pages.Count;

        internal PdfPage GetPage(int index) => pages[index];

        internal PdfDocumentBuilder.AddedFont Font(bool bold)
        {
            int k = bold ? 1 : 0;
            if (fonts[k] == null)
            {
                fonts[k] = builder.AddTrueTypeFont(File.ReadAllBytes(FontFiles[k]));
            }
            return fonts[k];
        }

        // Remembers, per font, which characters it has a glyph for.
        internal Dictionary<char, bool> Glyphs(bool bold) => glyphs[bold ? 1 : 0];

        internal void Close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            if (pages.Count == 0)
            {
                AddNewPage();   // a PDF needs at least one page
            }
            foreach (PdfPage page in pages)
            {
                page.EnsureContent();
            }
            writer.Write(builder.Build());
            builder.Dispose();
        }
    }

    /// <summary>One page. Coordinates are PDF points from the bottom-left corner.</summary>
    public class PdfPage
    {
        // The callers' coordinates were chosen for Helvetica; DejaVu Sans is about a tenth wider,
        // so its text is drawn at 90 % width, which puts labels and values where they belong.
        private const float HorizontalScale = 0.9f;

        private readonly PdfDocument document;
        private readonly PdfPageBuilder builder;

        internal PdfPage(PdfDocument document, PdfPageBuilder builder, PageSize size)
        {
            this.document = document;
            this.builder = builder;
            Width = size.Width;
            Height = size.Height;
        }

        internal float Width { get; }
        internal float Height { get; }

        /// <summary>Drops control characters and puts '?' for any the font has no glyph for.</summary>
        internal string Printable(string text, bool bold)
        {
            var result = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\t')
                {
                    result.Append(' ');
                }
                else if (!char.IsControl(c) && !char.IsLowSurrogate(c))
                {
                    result.Append(HasGlyph(c, bold) ? c : '?');
                }
            }
            return result.ToString();
        }

        /// <summary>The advance width of text already made printable.</summary>
        internal float TextWidth(string text, float size, bool bold)
        {
            if (text.Length == 0)
            {
                return 0;
            }
            var letters = builder.MeasureText(text, size, new PdfPoint(0, 0), document.Font(bold));
            return (float)letters[letters.Count - 1].EndBaseLine.X * HorizontalScale;
        }

        internal void DrawText(string text, float size, bool bold, Color color, float x, float baseline)
        {
            if (text.Length == 0)
            {
                return;
            }
            builder.SetTextAndFillColor(color.R, color.G, color.B);
            builder.CurrentStream.Operations.Add(new SetHorizontalScaling(HorizontalScale * 100));
            builder.AddText(text, size, new PdfPoint(x, baseline), document.Font(bold));
        }

        internal void FillRectangle(float x, float y, float width, float height, Color color)
        {
            builder.SetTextAndFillColor(color.R, color.G, color.B);
            builder.CurrentStream.Operations.Add(new AppendRectangle(x, y, width, height));
            builder.CurrentStream.Operations.Add(FillPathNonZeroWinding.Value);
        }

        internal void StrokeRectangle(float x, float y, float width, float height, Color color, float lineWidth)
        {
            builder.SetStrokeColor(color.R, color.G, color.B);
            builder.CurrentStream.Operations.Add(new SetLineWidth(lineWidth));
            builder.CurrentStream.Operations.Add(new AppendRectangle(x, y, width, height));
            builder.CurrentStream.Operations.Add(StrokePath.Value);
        }

        internal void DrawImage(ImageData image, float x, float y, float width, float height)
        {
            var place = new PdfRectangle(x, y, x + width, y + height);
            if (image.IsPng)
            {
                builder.AddPng(image.Bytes, place);
            }
            else
            {
                builder.AddJpeg(image.Bytes, place);
            }
        }

        // PdfPig writes an empty content stream as a damaged compressed stream, so a page left
        // blank gets a save/restore pair.
        internal void EnsureContent()
        {
            if (builder.CurrentStream.Operations.Count == 0)
            {
                builder.CurrentStream.Operations.Add(Push.Value);
                builder.CurrentStream.Operations.Add(Pop.Value);
            }
        }

        private bool HasGlyph(char c, bool bold)
        {
            if (char.IsHighSurrogate(c))
            {
                return false;   // the fonts cover the Basic Multilingual Plane only
            }
            var known = document.Glyphs(bold);
            if (!known.TryGetValue(c, out bool has))
            {
                try
                {
                    builder.MeasureText(c.ToString(), 10, new PdfPoint(0, 0), document.Font(bold));
                    has = true;
                }
                catch (InvalidOperationException)
                {
                    has = false;   // PdfPig: "The font does not contain a character"
                }
                known[c] = has;
            }
            return has;
        }
    }
}
