/*
 * Builds a paginated A4 PDF for a sale (an invoice, credit note, remito or presupuesto) and writes
 * it to the path passed in Ruta. GenerarPdf first totals the items and appends extra rows for
 * percentage and fixed discounts, surcharges and rounding. It then splits the rows into pages of
 * 20 and, on each page, draws the item table, the framed header boxes, the voucher letter and
 * title, and the issuer and client data. Issuer data comes from the shared static
 * frmLogin.itemParametrosFiscales and frmLogin.itemParametrosVenta, which must be populated before
 * the call. After the page loop, the totals, the VAT breakdown or consumer legends, and either the
 * CAE block with a QR code or a not-valid-as-invoice notice are drawn once, and the document is
 * closed.
 */
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Lanrevan.Models;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Holds no fields; all of the work happens in its two static methods.
    /// </summary>
    public class GenerarFactura
    {
        /// <summary>
        /// Takes the items, the sale details, an optional client (null means final consumer), the
        /// voucher record and the output path. lsItemsVenta, imDetalleVenta and ItemCompAfip are
        /// dereferenced without null checks, so each must be non-null. The caller's list is not
        /// modified, because the adjustment rows go into a copy.
        /// </summary>
        public static void GenerarPdf(List<ItemsVenta> lsItemsVenta, DetalleVenta imDetalleVenta, Clientes ItemCliente, CompAfip ItemCompAfip, String Ruta)
        {
            // Gross sum of the item line totals before any adjustment. It becomes the
            // tax-inclusive invoice total that every later figure derives from; an empty list
            // gives 0.
            double ImpporTotal = 0;
            for (int i = 0; i < lsItemsVenta.Count; i++)
            {
                ImpporTotal = ImpporTotal + lsItemsVenta[i].ImpTotal;
            }

            // The copy lets the adjustment rows added below appear in the printed table without
            // growing the caller's list.
            List<ItemsVenta> lsVenta = new List<ItemsVenta>(lsItemsVenta);

            int cantPaginas;

            // The percentage discount is applied to the running total first, so a later percentage
            // surcharge is computed on the discounted amount. Example: items of 1000 with Desc 10
            // give iDesc 100 and a total of 900; Rec 5 then adds 45, giving 945. Each adjustment
            // is shown as a one-unit row with an empty code, and reductions carry a negative
            // amount.
            if (imDetalleVenta.Desc != 0)
            {
                double iDesc = (ImpporTotal * imDetalleVenta.Desc / 100);
                ImpporTotal = ImpporTotal - iDesc;
                ItemsVenta iVenta = new ItemsVenta();
                iVenta.Codigo = "";
                iVenta.Descripcion = String.Format("Descuento {0}%", imDetalleVenta.Desc);
                iVenta.Cantidad = 1;
                iVenta.ImpUnit = -iDesc;
                iVenta.ImpTotal = -iDesc;
                lsVenta.Add(iVenta);
            }
            // The surcharge percentage works on the total already reduced by any percentage
            // discount, as traced above.
            if (imDetalleVenta.Rec != 0)
            {
                double iRec = (ImpporTotal * imDetalleVenta.Rec / 100);
                ImpporTotal = ImpporTotal + iRec;
                ItemsVenta iVenta = new ItemsVenta();
                iVenta.Codigo = "";
                iVenta.Descripcion = String.Format("Recargo {0}%", imDetalleVenta.Rec);
                iVenta.Cantidad = 1;
                iVenta.ImpUnit = iRec;
                iVenta.ImpTotal = iRec;
                lsVenta.Add(iVenta);
            }
            // The fixed-amount discount is subtracted after both percentages, so it never enters
            // their base; its row carries the amount negated.
            if (imDetalleVenta.ImpDesc != 0)
            {
                double iDesc = imDetalleVenta.ImpDesc;
                ImpporTotal = ImpporTotal - iDesc;
                ItemsVenta iVenta = new ItemsVenta();
                iVenta.Codigo = "";
                iVenta.Descripcion = String.Format("Descuento");
                iVenta.Cantidad = 1;
                iVenta.ImpUnit = -iDesc;
                iVenta.ImpTotal = -iDesc;
                lsVenta.Add(iVenta);
            }
            // The fixed-amount surcharge is added after the fixed discount; only rounding follows
            // it.
            if (imDetalleVenta.ImpRec != 0)
            {
                double iRec = imDetalleVenta.ImpRec;
                ImpporTotal = ImpporTotal + iRec;
                ItemsVenta iVenta = new ItemsVenta();
                iVenta.Codigo = "";
                iVenta.Descripcion = String.Format("Recargo");
                iVenta.Cantidad = 1;
                iVenta.ImpUnit = iRec;
                iVenta.ImpTotal = iRec;
                lsVenta.Add(iVenta);
            }
            // Rounding applies only when the flag is on and the amount is non-zero. ImpRedondeo is
            // added as it is, so its sign decides whether it raises or lowers the total.
            if (imDetalleVenta.Redondeo && imDetalleVenta.ImpRedondeo != 0)
            {
                ImpporTotal = ImpporTotal + imDetalleVenta.ImpRedondeo;
                ItemsVenta iVenta = new ItemsVenta();
                iVenta.Codigo = "";
                iVenta.Descripcion = String.Format("Redondeo");
                iVenta.Cantidad = 1;
                iVenta.ImpUnit = imDetalleVenta.ImpRedondeo;
                iVenta.ImpTotal = imDetalleVenta.ImpRedondeo;
                lsVenta.Add(iVenta);
            }


            

            // Twenty rows fit on a page, and the page count is rounded up. Example: 45 rows give
            // 45/20.00 = 2.25, whose ceiling is 3 pages. With 20 rows or fewer, including none,
            // one page is produced.
            if (lsVenta.Count > 20)
            {
                cantPaginas = Convert.ToInt32(Math.Ceiling(lsVenta.Count / 20.00));
            }
            else
            {
                cantPaginas = 1;
            }
            
            
            // VAT at 21% is taken out of the tax-inclusive total as total minus total/1.21.
            // Example: 1210 gives 1210/1.21 = 1000, so the VAT is 210. It is computed for every
            // client type; the client's category decides below whether it is printed.
            double dblImporteIva = ImpporTotal - (ImpporTotal / 1.21);

            
            // Makes sure a Facturas folder exists under the process's current directory; the PDF
            // itself is written to the Ruta argument, not to this folder.
            string ruta = System.IO.Directory.GetCurrentDirectory() + @"\Facturas\";
            if (!Directory.Exists(ruta))
            {
                Directory.CreateDirectory(ruta);
            }
            
            // Amounts are formatted once, with thousands grouping and two decimals in the current
            // culture, and reused in the totals area and the consumer legends. The subtotal is the
            // net amount: for a total of 1210 it is 1210 - 210 = 1000.
            string iva21 = String.Format("{0:#,0.00}", dblImporteIva);
            string strtotal = String.Format("{0:#,0.00}", ImpporTotal);
            string subtotal = String.Format("{0:#,0.00}", (ImpporTotal - dblImporteIva));
            

            // The writer opens the output file at Ruta; the Document built on it owns the output,
            // and doc.Close at the end of the method finishes the file.
            PdfWriter pdfwr = new PdfWriter(Ruta);
            //creando un pdf document o documento pdf donde se incorporan elementos  
            PdfDocument pdfDoc = new PdfDocument(pdfwr);
            //creando un document o documento donde  
            //se ubican las propiedades o caracteristicas de las celdas con las que trabaja      
            Document doc = new Document(pdfDoc, PageSize.A4);

            //inicio for
            for (int p = 0; p < cantPaginas; p++)
            {


                //agregando una pagina
                PdfPage page = pdfDoc.AddNewPage();



                // The five columns are code, description, quantity, unit price and line total; the
                // description takes most of the 560-point table width.
                float[] pointcolumnWidths = { 60F, 400F, 60F, 60F, 60F };
                //especificando propiedades de la tabla  
                Table table = new Table(pointcolumnWidths);
                //propiedad del ancho de la tabla  
                table.SetWidth(560);

                // The header cells are added on every page because a fresh table is built for each
                // page.
                table.AddHeaderCell(new Cell().Add(new Paragraph("Código"))
                    .SetFontSize(8)
                    //propiedad del texto centrado, puesta a la derecha o izquierda  
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetBackgroundColor(ColorConstants.LIGHT_GRAY));
                    

                table.AddHeaderCell(new Cell().Add(new Paragraph("Descripcion"))
                    .SetFontSize(8)
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetBackgroundColor(ColorConstants.LIGHT_GRAY));

                table.AddHeaderCell(new Cell().Add(new Paragraph("Cantidad"))
                    .SetFontSize(8)
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetBackgroundColor(ColorConstants.LIGHT_GRAY));

                table.AddHeaderCell(new Cell().Add(new Paragraph("Precio"))
                    .SetFontSize(8)
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetBackgroundColor(ColorConstants.LIGHT_GRAY));

                table.AddHeaderCell(new Cell().Add(new Paragraph("Total"))
                    .SetFontSize(8)
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetBackgroundColor(ColorConstants.LIGHT_GRAY));


                // Selects the rows for page p: indexes from p*20 up to, but not including,
                // p*20+20, clamped to the list size. Example: with 45 rows, p = 2 gives k from 40
                // to 44.
                int i = p * 20;
                int j = i + 20;
                if (j > lsVenta.Count) j=lsVenta.Count;

                for (int k = i; k < j; k++)  
                { 
                    //añadiendo información de cada registro, es decir la informacion contenida en los campos o propiedades de la clase  
                    table.AddCell(new Cell().Add(new Paragraph(lsVenta[k].Codigo)).SetBorder(Border.NO_BORDER).SetFontSize(8));
                    table.AddCell(new Cell().Add(new Paragraph(lsVenta[k].Descripcion)).SetBorder(Border.NO_BORDER).SetFontSize(8));
                    //se centra o pone a la derecha o a la izquierda
                    table.AddCell(new Cell().Add(new Paragraph(Convert.ToString(lsVenta[k].Cantidad)))
                        .SetTextAlignment(TextAlignment.CENTER)
                        .SetBorder(Border.NO_BORDER).SetFontSize(8));

                    // The displayed amounts start as the stored tax-inclusive values, adjustment
                    // rows included.
                    double dblImpUnit = lsVenta[k].ImpUnit;
                    double dblImpTotal = lsVenta[k].ImpTotal;
                    if (ItemCliente != null)
                    {
                        // For these two client categories the row prices are shown net of 21% VAT,
                        // which matches the subtotal-plus-VAT footer printed for them. Example: an
                        // ImpTotal of 121 prints as 100.00. The string comparison is exact, so any
                        // other spelling keeps gross prices.
                        if (ItemCliente.Facturacion == "IVA Responsable Inscripto" || ItemCliente.Facturacion == "Responsable Monotributo")
                        {
                            dblImpUnit = dblImpUnit / 1.21;
                            dblImpTotal = dblImpTotal / 1.21;
                        }
                    }


                    // Uses a three-section format for positive, negative and zero values:
                    // negatives get a leading minus and zero prints as 0.00, so a discount row
                    // shows, for example, -100.00.
                    table.AddCell(new Cell().Add(new Paragraph(String.Format("{0:#,0.00;-#,0.00;0.00}", dblImpUnit)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetBorder(Border.NO_BORDER).SetFontSize(8));
                    table.AddCell(new Cell().Add(new Paragraph(String.Format("{0:#,0.00;-#,0.00;0.00}", dblImpTotal)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetBorder(Border.NO_BORDER).SetFontSize(8));
                }

                //ubicación de la tabla en la hoja o las hojas  
               
                table.SetRelativePosition(0, 225, 21, 0);
                // The table has just been shifted 225 points down by its relative position, so it
                // starts below the header and client boxes. The middle vertical alignment and
                // black text apply to the whole table.
                table.SetVerticalAlignment(VerticalAlignment.MIDDLE);
                table.SetFontColor(ColorConstants.BLACK);
                // Before every table except the first, an area break moves layout to the next
                // page, so each 20-row chunk starts on a new page instead of flowing below the
                // previous one.
                if (p > 0) doc.Add(new AreaBreak(iText.Layout.Properties.AreaBreakType.NEXT_PAGE));
                doc.Add(table);

                /*FORMULARIO*/
                //titulo documento
                PdfCanvas pdfCanvas = new PdfCanvas(page);
                // The canvas draws straight onto this page's content. A negative height extends a
                // rectangle downward from its y, so this title strip spans y 790 to 815 and runs
                // 560 points from x 15.
                pdfCanvas.Rectangle(15, 815, 560, -25);
                pdfCanvas.Stroke();
                //primer rectangulo
                pdfCanvas.Rectangle(15, 790, 280, -120);
                // The left header box spans x 15 to 295 and y 670 to 790, and the next box mirrors
                // it from x 295 to 575. Issuer data is drawn in the left box and voucher data in
                // the right.
                pdfCanvas.Stroke();
                //segundo rectangulo
                pdfCanvas.Rectangle(295, 790, 280, -120);
                pdfCanvas.Stroke();

                // A 40-point square straddling the x 295 divider is filled white first, which
                // covers the divider lines, and is then outlined. This gives the framed box where
                // the voucher letter is drawn at (285, 750).
                pdfCanvas.Rectangle(275, 790, 40, -40).SetFillColor(ColorConstants.WHITE);
                pdfCanvas.Fill();
                pdfCanvas.Rectangle(275, 790, 40, -40).SetStrokeColor(ColorConstants.BLACK);
                pdfCanvas.Stroke();

                //cuadro cliente
                pdfCanvas.Rectangle(15, 660, 560, -70).SetStrokeColor(ColorConstants.BLACK);
                // The client box runs from y 590 to 660, which holds the client labels drawn from
                // y 645 down to 600.
                pdfCanvas.Stroke();

                //cuadro tabla
                pdfCanvas.Rectangle(15, 248, 560, -90).SetStrokeColor(ColorConstants.BLACK);
                // This box spans y 158 to 248; the subtotal, VAT and total lines drawn after the
                // page loop fall inside it at y 225, 195 and 165.
                pdfCanvas.Stroke();

                //cuadro subtotales
                pdfCanvas.Rectangle(15, 155, 560, -25).SetStrokeColor(ColorConstants.BLACK);
                // This strip runs from y 130 to 155, just below the previous box; the CAE lines at
                // y 110 and 95 sit under it.
                pdfCanvas.Stroke();


                //Texto factura
                String regFiscal = frmLogin.itemParametrosFiscales.TipoRegimen;
                // Without a client the receiver is treated as a final consumer, which selects
                // letter B on fiscal vouchers from an issuer whose regime is not Monotributo.
                String Responsable = "Consumidor Final";
                if (ItemCliente != null)
                {
                    Responsable = ItemCliente.Facturacion;
                }
                //MODELO FACTURA
                if (imDetalleVenta.TipoComprobante == "Fiscal")
                {
                    // The letter and title depend on the voucher kind. Fiscal vouchers from an
                    // issuer whose regime is exactly Monotributo get C regardless of the client,
                    // and TipoComp 13 switches their title to Nota de Crédito. Manual and
                    // Presupuesto get R and P, and any other TipoComprobante draws neither a
                    // letter nor a title.
                    if (regFiscal == "Monotributo")
                    {
                        //letra C
                        Paragraph paragraph = new Paragraph("C");
                        paragraph.SetFontSize(24);
                        paragraph.SetFontColor(ColorConstants.BLACK);
                        paragraph.SetBold();
                        doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                        //tipo
                        if (ItemCompAfip.TipoComp == "13")
                        {
                            paragraph = new Paragraph("Nota de Crédito");
                            paragraph.SetFontSize(18);
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            paragraph.SetBold();
                            doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                        else
                        {
                            paragraph = new Paragraph("Factura");
                            paragraph.SetFontSize(18);
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            paragraph.SetBold();
                            doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                    }
                    else
                    {
                        // Other issuers print A for the two registered client categories and B for
                        // everyone else, including the final-consumer default.
                        if (Responsable == "IVA Responsable Inscripto")
                        {
                            //letra A
                            Paragraph paragraph = new Paragraph("A");
                            paragraph.SetFontSize(24);
                            paragraph.SetBold();
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                        else if (Responsable == "Responsable Monotributo")
                        {//letra A
                            Paragraph paragraph = new Paragraph("A");
                            paragraph.SetFontSize(24);
                            paragraph.SetBold();
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                        else
                        {//letra B
                            Paragraph paragraph = new Paragraph("B");
                            paragraph.SetFontSize(24);
                            paragraph.SetBold();
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                        }

                        // TipoComp 3 or 8 prints Nota de Crédito and any other code prints
                        // Factura; the letter chosen above plays no part in this test.
                        if (ItemCompAfip.TipoComp == "3" || ItemCompAfip.TipoComp == "8")
                        {
                            //tipo
                            Paragraph paragraph = new Paragraph("Nota de Crédito");
                            paragraph.SetFontSize(18);
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            paragraph.SetBold();
                            doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                        else
                        {
                            //tipo
                            Paragraph paragraph = new Paragraph("Factura");
                            paragraph.SetFontSize(18);
                            paragraph.SetFontColor(ColorConstants.BLACK);
                            paragraph.SetBold();
                            doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                        }
                    }
                }
                else if (imDetalleVenta.TipoComprobante == "Manual")
                {
                    //letra R
                    Paragraph paragraph = new Paragraph("R");
                    paragraph.SetFontSize(24);
                    paragraph.SetFontColor(ColorConstants.BLACK);
                    paragraph.SetBold();
                    doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                    // Manual vouchers are titled Remito, in the same slot the fiscal title uses.
                    paragraph = new Paragraph("Remito");
                    paragraph.SetFontSize(18);
                    paragraph.SetFontColor(ColorConstants.BLACK);
                    paragraph.SetBold();
                    doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                }
                else if (imDetalleVenta.TipoComprobante == "Presupuesto")
                {
                    //letra P
                    Paragraph paragraph = new Paragraph("P");
                    paragraph.SetFontSize(24);
                    paragraph.SetFontColor(ColorConstants.BLACK);
                    paragraph.SetBold();
                    doc.ShowTextAligned(paragraph, 285, 750, iText.Layout.Properties.TextAlignment.LEFT);
                    paragraph = new Paragraph("Presupuesto");
                    paragraph.SetFontSize(18);
                    paragraph.SetFontColor(ColorConstants.BLACK);
                    paragraph.SetBold();
                    doc.ShowTextAligned(paragraph, 330, 760, iText.Layout.Properties.TextAlignment.LEFT);
                }
                //FIN MODELO FACTURA

                //PuntoVenta/Nro
                String strPto = imDetalleVenta.PuntoVenta.ToString();
                // The point of sale is zero-padded to five digits, so 3 becomes 00003; longer
                // values are kept whole, not cut.
                strPto = strPto.PadLeft(5, '0');
                String strNme = imDetalleVenta.NroComprobante.ToString();
                // The voucher number is padded to eight digits, so 125 becomes 00000125.
                strNme = strNme.PadLeft(8, '0');

                // The label and value pairs are placed at fixed absolute coordinates inside the
                // right header box.
                Paragraph paragraphPto = new Paragraph("Punto de Venta:");
                paragraphPto.SetFontSize(10);
                paragraphPto.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphPto, 330, 740, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphPto = new Paragraph(strPto);
                paragraphPto.SetFontSize(10);
                paragraphPto.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphPto, 405, 740, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphPto = new Paragraph("Comp. Nro:");
                paragraphPto.SetFontSize(10);
                paragraphPto.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphPto, 450, 740, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphPto = new Paragraph(strNme);
                paragraphPto.SetFontSize(10);
                paragraphPto.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphPto, 505, 740, iText.Layout.Properties.TextAlignment.LEFT);


                //fecha de emision
                Paragraph paragraphemis = new Paragraph("Fecha de Emisión:");
                paragraphemis.SetFontSize(9);
                paragraphemis.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphemis, 330, 725, iText.Layout.Properties.TextAlignment.LEFT);

                // The issue date comes from the voucher record, not from the sale details, and is
                // formatted as day/month/year. In a custom .NET format the slash is the culture's
                // date separator, so it follows the current culture.
                paragraphemis = new Paragraph(ItemCompAfip.Fecha.ToString("dd/MM/yyyy"));
                paragraphemis.SetFontSize(9);
                paragraphemis.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphemis, 410, 725, iText.Layout.Properties.TextAlignment.LEFT);

                //cuit
                Paragraph paragraphcuit = new Paragraph("CUIT:");
                paragraphcuit.SetFontSize(9);
                paragraphcuit.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcuit, 330, 700, iText.Layout.Properties.TextAlignment.LEFT);

                // The issuer CUIT, gross-income number and activity start date are read as strings
                // from the shared fiscal parameters and printed unchanged.
                paragraphcuit = new Paragraph(frmLogin.itemParametrosFiscales.Cuit);
                paragraphcuit.SetFontSize(9);
                paragraphcuit.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcuit, 360, 700, iText.Layout.Properties.TextAlignment.LEFT);

                //ingreso brutos
                Paragraph paragraphiibb = new Paragraph("Ingresos Brutos:");
                paragraphiibb.SetFontSize(9);
                paragraphiibb.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphiibb, 330, 690, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphiibb = new Paragraph(frmLogin.itemParametrosFiscales.IIBB);
                paragraphiibb.SetFontSize(9);
                paragraphiibb.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphiibb, 410, 690, iText.Layout.Properties.TextAlignment.LEFT);

                //FECHA DE INICIO ACTIVIDAD
                Paragraph paragraphinicio = new Paragraph("Fecha de Inicio de Actividades:");
                paragraphinicio.SetFontSize(9);
                paragraphinicio.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphinicio, 330, 680, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphinicio = new Paragraph(frmLogin.itemParametrosFiscales.InicioActividad);
                paragraphinicio.SetFontSize(9);
                paragraphinicio.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphinicio, 475, 680, iText.Layout.Properties.TextAlignment.LEFT);



                //Lugar Logo
                String idLogo = @"Logo.jpg";
                // Logo.jpg is looked up relative to the current directory. When it exists it is
                // scaled to fit 120 by 60 points, keeping its proportions, and pinned at (95,
                // 725); otherwise the trade name is printed centred at x 150 in its place.
                if (File.Exists(idLogo))
                {
                    byte[] bytes = File.ReadAllBytes(idLogo);
                    iText.IO.Image.ImageData data = iText.IO.Image.ImageDataFactory.Create(bytes);
                    iText.Layout.Element.Image imgSolFacturacion = new iText.Layout.Element.Image(data);
                    imgSolFacturacion.ScaleToFit(120, 60);
                    imgSolFacturacion.SetFixedPosition(95, 725);
                    doc.Add(imgSolFacturacion);
                }
                else
                {
                    Paragraph paragraphtit = new Paragraph(frmLogin.itemParametrosFiscales.NombreFantasia);
                    paragraphtit.SetFontSize(18);
                    paragraphtit.SetBold();
                    paragraphtit.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphtit, 150, 750, iText.Layout.Properties.TextAlignment.CENTER);
                }


                //Datos de la empresa
                Paragraph paragraphrs = new Paragraph("Razón Social:");
                // The issuer identity block sits inside the left header box, with labels at x 25
                // and values at fixed offsets to their right.
                paragraphrs.SetFontSize(9);
                paragraphrs.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphrs, 25, 710, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphrs = new Paragraph(frmLogin.itemParametrosFiscales.Nombre);
                paragraphrs.SetFontSize(9);
                paragraphrs.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphrs, 90, 710, iText.Layout.Properties.TextAlignment.LEFT);

                Paragraph paragraphdom = new Paragraph("Domicilio Comercial:");
                paragraphdom.SetFontSize(9);
                paragraphdom.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphdom, 25, 700, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphdom = new Paragraph(frmLogin.itemParametrosFiscales.Direccion);
                paragraphdom.SetFontSize(9);
                paragraphdom.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphdom, 120, 700, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphdom = new Paragraph(frmLogin.itemParametrosFiscales.Localidad);
                paragraphdom.SetFontSize(9);
                paragraphdom.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphdom, 120, 690, iText.Layout.Properties.TextAlignment.LEFT);

                Paragraph paragraphivact = new Paragraph("Condición frente al IVA:");
                paragraphivact.SetFontSize(9);
                paragraphivact.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphivact, 25, 675, iText.Layout.Properties.TextAlignment.LEFT);

                // Prints the issuer's tax regime, the same value that chose letter C above.
                paragraphivact = new Paragraph(regFiscal);
                paragraphivact.SetFontSize(9);
                paragraphivact.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphivact, 135, 675, iText.Layout.Properties.TextAlignment.LEFT);


                //Datos del cliente
                Paragraph paragraphbus = new Paragraph("Nombre / Razón Social:");
                paragraphbus.SetFontSize(9);
                paragraphbus.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphbus, 25, 645, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphbus = new Paragraph("Documento / Cuit:");
                paragraphbus.SetFontSize(9);
                paragraphbus.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphbus, 25, 630, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphbus = new Paragraph("Domicilio:");
                paragraphbus.SetFontSize(9);
                paragraphbus.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphbus, 25, 615, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphbus = new Paragraph("Cond. IVA:");
                paragraphbus.SetFontSize(9);
                paragraphbus.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphbus, 25, 600, iText.Layout.Properties.TextAlignment.LEFT);

                // The client values are printed only when a client was given; the four labels
                // above are printed either way, so without a client they stay blank.
                if (ItemCliente != null)
                {
                    //nombre
                    paragraphbus = new Paragraph(ItemCliente.DescCliente);
                    paragraphbus.SetFontSize(9);
                    paragraphbus.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphbus, 135, 645, iText.Layout.Properties.TextAlignment.LEFT);
                    //Domicilio Particular
                    paragraphbus = new Paragraph(ItemCliente.Direccion);
                    paragraphbus.SetFontSize(9);
                    paragraphbus.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphbus, 75, 615, iText.Layout.Properties.TextAlignment.LEFT);

                    paragraphbus = new Paragraph(ItemCliente.Facturacion);
                    paragraphbus.SetFontSize(9);
                    paragraphbus.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphbus, 75, 600, iText.Layout.Properties.TextAlignment.LEFT);
                    //Numero documento
                    paragraphbus = new Paragraph(ItemCliente.Documento);
                    paragraphbus.SetFontSize(9);
                    paragraphbus.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphbus, 115, 630, iText.Layout.Properties.TextAlignment.LEFT);
                }
            }
            //fin for

            //Condicion frente al cliente
            Paragraph paragraphcond = new Paragraph("Subtotal: $");
            // From here the totals are drawn once, after the page loop, rather than repeated on
            // every page.
            paragraphcond.SetFontSize(10);
            paragraphcond.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphcond, 415, 225, iText.Layout.Properties.TextAlignment.LEFT);
            if (ItemCliente != null)
            {

                // These two registered client categories get a net subtotal plus a separate 21%
                // VAT line, consistent with the net row prices above. Example: a total of 1210
                // shows Subtotal 1,000.00 and Iva 21% 210.00, with the separators set by the
                // culture.
                if (ItemCliente.Facturacion == "IVA Responsable Inscripto" || ItemCliente.Facturacion == "Responsable Monotributo")
                {
                    paragraphcond = new Paragraph(subtotal);
                    paragraphcond.SetFontSize(10);
                    paragraphcond.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphcond, 565, 225, iText.Layout.Properties.TextAlignment.RIGHT);

                    paragraphcond = new Paragraph("Iva 21%: $");
                    paragraphcond.SetFontSize(10);
                    paragraphcond.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphcond, 415, 195, iText.Layout.Properties.TextAlignment.LEFT);

                    paragraphcond = new Paragraph(iva21);
                    paragraphcond.SetFontSize(10);
                    paragraphcond.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphcond, 565, 195, iText.Layout.Properties.TextAlignment.RIGHT);

                }
                else
                {
                    // Other clients see the gross total as the subtotal. On fiscal vouchers the
                    // consumer transparency legends are added, carrying the VAT contained in that
                    // total.
                    paragraphcond = new Paragraph(strtotal);
                    paragraphcond.SetFontSize(10);
                    paragraphcond.SetFontColor(ColorConstants.BLACK);
                    doc.ShowTextAligned(paragraphcond, 565, 225, iText.Layout.Properties.TextAlignment.RIGHT);
                    if (imDetalleVenta.TipoComprobante == "Fiscal")
                    {
                        AgregarLeyendasConsumidor(doc, iva21);
                    }
                }
            }
            else
            {
                // Without a client the footer matches the non-registered case: a gross subtotal
                // and, for fiscal vouchers, the consumer legends.
                paragraphcond = new Paragraph(strtotal);
                paragraphcond.SetFontSize(10);
                paragraphcond.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcond, 565, 225, iText.Layout.Properties.TextAlignment.RIGHT);
                if (imDetalleVenta.TipoComprobante == "Fiscal")
                {
                    AgregarLeyendasConsumidor(doc, iva21);
                }
            }

            //Importe total
            Paragraph paragraphtot = new Paragraph("Importe Total: $");
            // Importe Total always shows the gross total, adjustments included, whatever the
            // client type.
            paragraphtot.SetFontSize(10);
            paragraphtot.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphtot, 415, 165, iText.Layout.Properties.TextAlignment.LEFT);
            //Importe total resultado
            paragraphtot = new Paragraph(strtotal);
            paragraphtot.SetFontSize(10);
            paragraphtot.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphtot, 565, 165, iText.Layout.Properties.TextAlignment.RIGHT);


            //Leyenda CAE y QR
            if (imDetalleVenta.TipoComprobante == "Fiscal")
            {
                // Fiscal vouchers get the CAE number and its expiry, taken as already formatted
                // strings from the sale details. The labels are right-aligned at x 455 and the
                // values left-aligned from x 465.
                Paragraph paragraphcae = new Paragraph("CAE Nº:");
                paragraphcae.SetFontSize(9);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 455, 110, iText.Layout.Properties.TextAlignment.RIGHT);
                //Fecha de vencimiento del CAE
                paragraphcae = new Paragraph("Vencimiento CAE:");
                paragraphcae.SetFontSize(9);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 455, 95, iText.Layout.Properties.TextAlignment.RIGHT);

                paragraphcae = new Paragraph(imDetalleVenta.CAE);
                paragraphcae.SetFontSize(9);
                paragraphcae.SetTextAlignment(TextAlignment.LEFT);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 465, 110, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphcae = new Paragraph(imDetalleVenta.CAEVencimiento);
                paragraphcae.SetFontSize(9);
                paragraphcae.SetTextAlignment(TextAlignment.LEFT);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 465, 95, iText.Layout.Properties.TextAlignment.LEFT);

                // The authorisation notice starts at x 140, clear of the QR image that spans x 20
                // to 120.
                paragraphcae = new Paragraph("Comprobante Autorizado");
                paragraphcae.SetFontSize(10);
                paragraphcae.SetBold();
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 140, 35, iText.Layout.Properties.TextAlignment.LEFT);

                paragraphcae = new Paragraph("Esta Administración Federal no se responsabiliza por los datos ingresados en el detalle de la operación");
                paragraphcae.SetFontSize(7);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 140, 25, iText.Layout.Properties.TextAlignment.LEFT);

                //CODIGO QR
                QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
                // strQR is encoded as given with error-correction level Q, and GetGraphic(20)
                // renders 20 pixels per module into a System.Drawing bitmap.
                QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(imDetalleVenta.strQR, QRCoder.QRCodeGenerator.ECCLevel.Q);
                QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
                Bitmap qrCodeImage = qrCode.GetGraphic(20);
                byte[] bitmapBytes;
                // The bitmap is saved as PNG into memory because iText builds images from encoded
                // bytes, not from a Bitmap. The using block disposes the stream, and the bitmap is
                // disposed right after.
                using (MemoryStream stream = new MemoryStream())
                {
                    qrCodeImage.Save(stream, ImageFormat.Png);
                    bitmapBytes = stream.ToArray();
                }
                qrCodeImage.Dispose();

                // Convierte los bytes del Bitmap en un iText.IO.Image.ImageData
                iText.IO.Image.ImageData iTextImageData = iText.IO.Image.ImageDataFactory.Create(bitmapBytes);


                // Crea una imagen a partir de los datos
                iText.Layout.Element.Image image = new iText.Layout.Element.Image(iTextImageData);
                // The large bitmap is scaled down to fit 100 by 100 points, keeping its aspect
                // ratio, and pinned near the bottom-left corner at (20, 20).
                image.ScaleToFit(100, 100);
                image.SetFixedPosition(20, 20);
                doc.Add(image);
            }
            else
            {
                // Non-fiscal vouchers (Manual, Presupuesto or any other value) carry this notice
                // in place of the CAE block and QR code.
                Paragraph paragraphcae = new Paragraph("Documento No Válido como Factura");
                paragraphcae.SetFontSize(9);
                paragraphcae.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphcae, 25, 110, iText.Layout.Properties.TextAlignment.LEFT);
            }

            //cerrando el documento  
            doc.Close();
        }

        /// <summary>
        /// Draws the consumer legends in the left half of the totals box. It is called only for
        /// fiscal vouchers whose receiver is not one of the two registered categories, and it reads
        /// the shared sale parameters, which must be loaded beforehand.
        /// </summary>
        private static void AgregarLeyendasConsumidor(Document doc, string iva21)
        {
            Paragraph paragraphley;
            // Each optional legend is printed only when its flag is exactly SI, so any other
            // value, lowercase included, skips it. The IIBB text comes from the parameters and is
            // printed as it is.
            if (frmLogin.itemParametrosVenta.LeyendaIIBB == "SI")
            {
                paragraphley = new Paragraph(frmLogin.itemParametrosVenta.LeyendaIIBBtexto);
                paragraphley.SetFontSize(9);
                paragraphley.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphley, 25, 230, iText.Layout.Properties.TextAlignment.LEFT);
            }
            // The CABA consumer line sits at y 165, the same height as the Importe Total line on
            // the right.
            if (frmLogin.itemParametrosVenta.Leyenda147Caba == "SI")
            {
                paragraphley = new Paragraph("147 - Teléfono Gratuito CABA, Área de Defensa y Protección al Consumidor");
                paragraphley.SetFontSize(9);
                paragraphley.SetFontColor(ColorConstants.BLACK);
                doc.ShowTextAligned(paragraphley, 25, 165, iText.Layout.Properties.TextAlignment.LEFT);
            }

            // The transparency heading and the two amount lines are always printed. Labels are
            // right-aligned at x 220 and amounts right-aligned at x 290, so the figures line up.
            paragraphley = new Paragraph("Régimen de Transparencia Fiscal al Consumidor (Ley 27.743)");
            paragraphley.SetFontSize(9);
            paragraphley.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphley, 25, 215, iText.Layout.Properties.TextAlignment.LEFT);

            paragraphley = new Paragraph("IVA Contenido: $");
            paragraphley.SetFontSize(9);
            paragraphley.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphley, 220, 200, iText.Layout.Properties.TextAlignment.RIGHT);

            paragraphley = new Paragraph("Otros Impuestos Nacionales Indirectos: $");
            paragraphley.SetFontSize(9);
            paragraphley.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphley, 220, 185, iText.Layout.Properties.TextAlignment.RIGHT);

            paragraphley = new Paragraph(iva21);
            paragraphley.SetFontSize(9);
            paragraphley.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphley, 290, 200, iText.Layout.Properties.TextAlignment.RIGHT);

            // Other indirect taxes are printed as the fixed text 0,00, with a comma decimal
            // separator whatever the culture, unlike iva21, which follows the current culture's
            // format.
            paragraphley = new Paragraph("0,00");
            paragraphley.SetFontSize(9);
            paragraphley.SetFontColor(ColorConstants.BLACK);
            doc.ShowTextAligned(paragraphley, 290, 185, iText.Layout.Properties.TextAlignment.RIGHT);
        }
    }
}
