// Stand-in for the iText library: only the calls made by GenerarFactura.cs and GenerarQr.cs,
// written for this project, handing on to PdfPig. This file: drawing rectangles straight on a
// page.

using System.Collections.Generic;
using iText.Kernel.Colors;

namespace iText.Kernel.Pdf.Canvas
{
    /// <summary>
    /// Draws on one page. Rectangle adds to the current path; Stroke or Fill paints the path and
    /// clears it. The line width is 1 point; both colours start black.
    /// </summary>
    public class PdfCanvas
    {
        private readonly PdfPage page;
        private readonly List<double[]> path = new List<double[]>();
        private Color fillColor = ColorConstants.BLACK;
        private Color strokeColor = ColorConstants.BLACK;

        public PdfCanvas(PdfPage page)
        {
            this.page = page;
        }

        /// <summary>Adds a rectangle from corner (x, y); a negative height extends it downward.</summary>
        public PdfCanvas Rectangle(double x, double y, double width, double height)
        {
            path.Add(new[] { x, y, width, height });
            return this;
        }

        public PdfCanvas SetFillColor(Color color)
        {
            fillColor = color;
            return this;
        }

        public PdfCanvas SetStrokeColor(Color color)
        {
            strokeColor = color;
            return this;
        }

        public PdfCanvas Stroke()
        {
            foreach (double[] r in path)
            {
                page.StrokeRectangle((float)r[0], (float)r[1], (float)r[2], (float)r[3], strokeColor, 1);
            }
            path.Clear();
            return this;
        }

        public PdfCanvas Fill()
        {
            foreach (double[] r in path)
            {
                page.FillRectangle((float)r[0], (float)r[1], (float)r[2], (float)r[3], fillColor);
            }
            path.Clear();
            return this;
        }
    }
}
