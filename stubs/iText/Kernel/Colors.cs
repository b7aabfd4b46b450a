// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: the colours the callers name.

namespace iText.Kernel.Colors
{
    /// <summary>An RGB colour.</summary>
    public class Color
    {
        internal byte R { get; }
        internal byte G { get; }
        internal byte B { get; }

        internal Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }
    }

    /// <summary>The named colours used by the callers.</summary>
    public static class ColorConstants
    {
        public static readonly Color BLACK = new Color(0, 0, 0);
        public static readonly Color WHITE = new Color(255, 255, 255);
        public static readonly Color LIGHT_GRAY = new Color(192, 192, 192);
        public static readonly Color DARK_GRAY = new Color(64, 64, 64);
    }
}
