// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: layout options.

namespace iText.Layout.Properties
{
    /// <summary>Horizontal placement of text in its box, or around the x of ShowTextAligned.</summary>
    public enum TextAlignment
    {
        LEFT,
        CENTER,
        RIGHT,
    }

    /// <summary>Vertical placement of a cell's content within its row.</summary>
    public enum VerticalAlignment
    {
        MIDDLE,
    }

    /// <summary>Where an area break sends the layout.</summary>
    public enum AreaBreakType
    {
        NEXT_PAGE,
    }
}
