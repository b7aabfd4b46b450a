// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: page sizes.

namespace iText.Kernel.Geom
{
    /// <summary>A page size in PDF points (1/72 inch).</summary>
    public class PageSize
    {
        /// <summary>ISO A4, 595 × 842 points.</summary>
        public static readonly PageSize A4 = new PageSize(595, 842);

        internal float Width { get; }
        internal float Height { get; }

        private PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }
}
