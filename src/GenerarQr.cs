using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using QRCoder;
using iText.Kernel.Pdf;
using iText.Layout;
using Lanrevan.ModelsDB;
using iText.IO.Image;  // Para trabajar con imágenes
using iText.Layout.Element;
using iText.Kernel.Geom;
using iText.Kernel.Colors;

namespace Lanrevan
{
    public class GenerarQr
    {
        /// <summary>
        /// Writes a one-page A4 label with the product description and a QR of strQr to
        /// QrProductos\NombreArchivo.pdf, then opens it.
        /// </summary>
        public static void GenerarPdf(Productos itemProducto, string strQr, string NombreArchivo)
        {
            // Ruta del archivo PDF
            string folderPath = Directory.GetCurrentDirectory() + @"\QrProductos\";

            // Verificar si la carpeta existe, si no, crearla
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // Ruta completa del archivo PDF dentro de la carpeta
            string filePath = folderPath + NombreArchivo + ".pdf";

            // Crear el escritor de PDF y el documento
            PdfWriter writer = new PdfWriter(filePath);
            PdfDocument pdfDoc = new PdfDocument(writer);
            iText.Layout.Document document = new iText.Layout.Document(pdfDoc, PageSize.A4);

            // Crear márgenes de 40
            document.SetMargins(40, 40, 40, 40);

            // Crear una página
            PdfPage page = pdfDoc.AddNewPage();

            // Convertir el texto en un párrafo
            Paragraph paragraph1 = new Paragraph("Descripción del producto:")
                .SetFontSize(12)
                .SetBold()
                .SetMarginBottom(5);

            Paragraph paragraph2 = new Paragraph(itemProducto.Descripcion)
                .SetFontSize(12)
                .SetFontColor(ColorConstants.BLACK)
                .SetMarginBottom(20);

            document.Add(paragraph1);
            document.Add(paragraph2);


            //=============QR===========================
            // Generar el código QR
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            // Level Q tolerates about a quarter of the modules being damaged, which suits printed
            // labels.
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(strQr, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);

            // Convertir el QR a Bitmap
            Bitmap qrBitmap = qrCode.GetGraphic(20);

            // Convertir Bitmap a byte[]
            byte[] imageBytes;
            using (MemoryStream ms = new MemoryStream())
            {
                qrBitmap.Save(ms, ImageFormat.Png);
                imageBytes = ms.ToArray();
            }
            qrBitmap.Dispose();

            // Convertir byte[] a ImageData
            ImageData imageData = ImageDataFactory.Create(imageBytes);

            // Agregar el QR al PDF como imagen
            iText.Layout.Element.Image qrImageF1 = new iText.Layout.Element.Image(imageData).ScaleToFit(100, 100).SetFixedPosition(40, 650); ;
            
            Paragraph paragraphQR = new Paragraph("Escaneá el QR para ver el precio")
               .SetFontSize(10)
               .SetFontColor(ColorConstants.DARK_GRAY)
               .SetFixedPosition(150, 690, 300); // Posición X=150, Y=690

            document.Add(qrImageF1);
            document.Add(paragraphQR);

            // The document must be closed before the file is opened, or the viewer reads an
            // unfinished PDF.
            document.Close();


            System.Diagnostics.Process.Start(filePath);
        }
    }
}
