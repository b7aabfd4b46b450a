// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: namespaces that the program
// imports (frmVentas.PagarVenta.cs) but takes nothing from; each holds one placeholder type so the
// using directives resolve.

namespace iText.Kernel.Events
{
    /// <summary>Placeholder; nothing in the program uses it.</summary>
    public sealed class PdfDocumentEvent
    {
        private PdfDocumentEvent()
        {
        }
    }
}

namespace iText.Kernel.Font
{
    /// <summary>Placeholder; nothing in the program uses it.</summary>
    public sealed class PdfFont
    {
        private PdfFont()
        {
        }
    }
}

namespace iText.IO.Font.Constants
{
    /// <summary>Placeholder; nothing in the program uses it.</summary>
    public static class StandardFonts
    {
    }
}
