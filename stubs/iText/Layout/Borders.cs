// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: cell borders.

namespace iText.Layout.Borders
{
    /// <summary>A cell border: cells have a solid black 0.5-point one unless given NO_BORDER.</summary>
    public class Border
    {
        /// <summary>No border at all.</summary>
        public static readonly Border NO_BORDER = new Border(0);

        internal static readonly Border Default = new Border(0.5f);

        internal float Width { get; }

        private Border(float width)
        {
            Width = width;
        }
    }
}
