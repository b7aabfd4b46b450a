/*
 * Prints a sale receipt as a single page on the printer named in the fiscal parameters. Iniciar
 * stores the items, sale detail and voucher data in static fields and starts the print, and
 * Pd_PrintPage reads those fields to draw the page. The page is laid out with a vertical cursor,
 * ArribaAbajo, that grows by Separacion per line; text is left-aligned at x 0, centred at x 140 or
 * right-aligned ending at x 280. The heading depends on voucher type, tax regime and buyer
 * condition, and the buyer condition also decides whether amounts print net of 21% VAT. Item
 * lines, discounts, surcharges, rounding, totals and legends follow, then either a QR code with
 * CAE data or a non-invoice notice; DividirTextoPorCaracteres word-wraps the optional gross-income
 * legend.
 */
using Lanrevan.Models;
using Lanrevan.ModelsDB;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Lanrevan
{
    public class ImprimirTicket
    {
        /// <summary>
        /// Items drawn in Pd_PrintPage's item loop, two lines each; every item's Descripcion must
        /// be non-null because its Length is read.
        /// </summary>
        private static List<ItemsVenta> listItemsVenta;
        /// <summary>
        /// Sale header read throughout the page: voucher type, point of sale and number, date and
        /// time, percentage and fixed adjustments, rounding, total, observations, QR text and CAE.
        /// </summary>
        private static DetalleVenta itemDetalleVenta;
        /// <summary>
        /// Supplies TipoComp, which picks the heading letter and code, and CondicionIVAReceptor,
        /// which sets CondVenta in the Responsable Inscripto branch.
        /// </summary>
        private static CompAfip itemCompAfip;

        /// <summary>
        /// Prints on the printer named in the fiscal parameters. imCompAfip is read only for
        /// vouchers other than "Manual" and "Presupuesto", and for those it must not be null.
        /// </summary>
        public static void Iniciar(List<ItemsVenta> lsItemsVenta, DetalleVenta imDetalleVenta, CompAfip imCompAfip)
        {
            // The PrintPage handler receives no sale data, so it reads these static fields; they
            // must be assigned before Print raises PrintPage.
            listItemsVenta = lsItemsVenta; itemDetalleVenta = imDetalleVenta; itemCompAfip = imCompAfip;

            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = frmLogin.itemParametrosFiscales.Impresora;
            pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);

            // Pd_PrintPage sets HasMorePages to false, so only one page is requested.
            pd.Print();
        }

        private static void Pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This local font is replaced as the page is drawn: 12 pt for voucher titles, 11 pt
            // for the total, 7 pt for the legends, and 9 pt otherwise.
            Font FuenteTicket = new Font("Terminal", 9);
            // The cursor is advanced inside each DrawString call before the value is used, so the
            // seven header lines land at y 12, 24, 36 and so on up to 84.
            int ArribaAbajo = 0;
            int Separacion = 12;


            // One StringFormat is shared by every aligned draw; its Alignment stays set until
            // changed, so each aligned call sets it first. Calls drawn without this argument are
            // left-aligned at their x.
            StringFormat formato = new StringFormat();

            e.Graphics.DrawString(frmLogin.itemParametrosFiscales.NombreFantasia, FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
            e.Graphics.DrawString(frmLogin.itemParametrosFiscales.Nombre, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
            e.Graphics.DrawString(frmLogin.itemParametrosFiscales.Direccion, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
            e.Graphics.DrawString(frmLogin.itemParametrosFiscales.Localidad, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
            e.Graphics.DrawString("CUIT Nro: " + frmLogin.itemParametrosFiscales.Cuit, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
            e.Graphics.DrawString("Ing. Brutos Nro: " + frmLogin.itemParametrosFiscales.IIBB, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion); ;
            e.Graphics.DrawString("Inicio de Actividades: " + frmLogin.itemParametrosFiscales.InicioActividad, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);

            // Only the exact text "Monotributo" takes the monotributo heading; any other value
            // takes the Responsable Inscripto heading.
            string TipoRegimen = frmLogin.itemParametrosFiscales.TipoRegimen;
            // Stays "Cons Final" unless the Responsable Inscripto branch maps the buyer code 1 or
            // 6. Later, the two mapped values print item and adjustment amounts divided by 1.21
            // and add SUBTOTAL and IVA lines, while any other value prints gross amounts followed
            // by the consumer transparency legend.
            string CondVenta = "Cons Final";
            // A "Manual" voucher prints as a delivery note and a "Presupuesto" as a quote; both skip
            // the voucher type block, so itemCompAfip is not read.
            if (itemDetalleVenta.TipoComprobante == "Manual" || itemDetalleVenta.TipoComprobante == "Presupuesto")
            {
                // Each title block in this method follows one pattern: 5 extra units, a 12 pt
                // centred title, 5 more units, then a 9 pt centred "Original" line.
                FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                formato.Alignment = StringAlignment.Center;
                ArribaAbajo += 5;
                e.Graphics.DrawString(itemDetalleVenta.TipoComprobante == "Manual" ? "REMITO" : "PRESUPUESTO", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);

                FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                ArribaAbajo += 5;
                e.Graphics.DrawString("Original", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
            }
            else
            {

                if (TipoRegimen == "Monotributo")
                {
                    e.Graphics.DrawString("IVA MONOTRIBUTISTA", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
                    e.Graphics.DrawString("A CONSUMIDOR FINAL", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);

                    // TipoComp "11" prints Factura C; any other code prints the C credit note with
                    // code 013.
                    if (itemCompAfip.TipoComp == "11")
                    {
                        FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                        formato.Alignment = StringAlignment.Center;
                        ArribaAbajo += 5;
                        e.Graphics.DrawString("FACTURA C", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                        ArribaAbajo += 5;
                        e.Graphics.DrawString("Original (Cod.011)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                    }
                    else
                    {
                        FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                        formato.Alignment = StringAlignment.Center;
                        ArribaAbajo += 5;
                        e.Graphics.DrawString("NOTA DE CREDITO C", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                        ArribaAbajo += 5;
                        e.Graphics.DrawString("Original (Cod.013)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                    }

                }
                else
                {
                    e.Graphics.DrawString("IVA RESPONSABLE INSCRIPTO", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
                    // The buyer's condition is the voucher's AFIP code: 1 for IVA Responsable Inscripto, 6 for Responsable Monotributo.
                    if (itemCompAfip.CondicionIVAReceptor == "1") CondVenta = "IVA Responsable Inscripto";
                    else if (itemCompAfip.CondicionIVAReceptor == "6") CondVenta = "Responsable Monotributo";

                    // Both mapped buyer conditions get letter A; every other condition falls to
                    // the final branch and gets letter B.
                    if (CondVenta == "IVA Responsable Inscripto")
                    {
                        e.Graphics.DrawString("A IVA RESPONSABLE INSCRIPTO", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
                        // TipoComp "1" prints Factura A; any other code prints the A credit note
                        // with code 003.
                        if (itemCompAfip.TipoComp == "1")
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("FACTURA A", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.001)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                        else
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("NOTA DE CREDITO A", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.003)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                    }
                    else if (CondVenta == "Responsable Monotributo")
                    {
                        e.Graphics.DrawString("A IVA MONOTRIBUTO", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
                        // Same letter A choice as for Responsable Inscripto buyers; only the line
                        // above the title differs.
                        if (itemCompAfip.TipoComp == "1")
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("FACTURA A", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.001)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                        else
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("NOTA DE CREDITO A", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.003)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("A CONSUMIDOR FINAL", FuenteTicket, Brushes.Black, 00, ArribaAbajo += Separacion);
                        // TipoComp "6" prints Factura B; any other code prints the B credit note
                        // with code 008.
                        if (itemCompAfip.TipoComp == "6")
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("FACTURA B", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.006)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                        else
                        {
                            FuenteTicket = new Font("Terminal", 12, FontStyle.Regular);
                            formato.Alignment = StringAlignment.Center;
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("NOTA DE CREDITO B", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                            ArribaAbajo += 5;
                            e.Graphics.DrawString("Original (Cod.008)", FuenteTicket, Brushes.Black, 140, ArribaAbajo += Separacion, formato);
                        }
                    }
                }

            }

            string nroPV = itemDetalleVenta.PuntoVenta.ToString();
            // Pads to fixed widths: point of sale 3 becomes "00003" and number 125 becomes
            // "00000125"; longer values are left whole.
            nroPV = nroPV.PadLeft(5, '0');
            string numComprobante = itemDetalleVenta.NroComprobante.ToString();
            numComprobante = numComprobante.PadLeft(8, '0');

            ArribaAbajo += 5;
            formato.Alignment = StringAlignment.Far;
            // Far alignment at x 280 makes this text end at the right edge of the ticket.
            e.Graphics.DrawString("P.V. Nº " + nroPV + " Comp. Nº " + numComprobante, FuenteTicket, Brushes.Black, 280, ArribaAbajo += Separacion, formato);
            formato.Alignment = StringAlignment.Far;
            // Fecha is formatted as dd/MM/yyyy, while Hora is appended as it is stored.
            e.Graphics.DrawString("Fecha " + itemDetalleVenta.Fecha.ToString("dd/MM/yyyy") + " Hora " + itemDetalleVenta.Hora, FuenteTicket, Brushes.Black, 280, ArribaAbajo += Separacion, formato);

            string blnClienteFac = "";
            if (blnClienteFac != "")
            {
                ArribaAbajo += Separacion;
                e.Graphics.DrawString("Descripcion: ", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                ArribaAbajo += Separacion;
                e.Graphics.DrawString("Doc./Cuit: ", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                ArribaAbajo += Separacion;
                e.Graphics.DrawString("Direccion: ", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
            }
            // Leaves one blank line between the header and the items.
            ArribaAbajo += Separacion;

            FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
            // Item and total rows use 16 units per line, against 12 in the header.
            Separacion = 16;
            double TotalMasTodo = 0;
            // Each item prints its description, cut to 44 characters, then a "quantity  X  unit
            // price" line; the line total is right-aligned on that same row because the cursor is
            // not advanced again.
            foreach (ItemsVenta fila in listItemsVenta)
            {
                string strDescrip;
                if (fila.Descripcion.Length > 44) strDescrip = fila.Descripcion.Substring(0, 44); else strDescrip = fila.Descripcion;

                string strImpUnit; string strTotalItem;
                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    // For letter A buyers the unit price prints without VAT: 121.00 / 1.21 =
                    // 100.00, and with quantity 3 the line total is 300.00. The {0:N} format uses
                    // the current culture's separators with two decimals.
                    double ImpUnit = fila.ImpUnit / 1.21;
                    double totalItem = ImpUnit * fila.Cantidad;
                    strImpUnit = string.Format("{0:N}", ImpUnit);
                    strTotalItem = string.Format("{0:N}", totalItem);
                }
                else
                {
                    double totalItem = fila.ImpUnit * fila.Cantidad;
                    strImpUnit = string.Format("{0:N}", fila.ImpUnit);
                    strTotalItem = string.Format("{0:N}", totalItem);
                }

                e.Graphics.DrawString(strDescrip, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                e.Graphics.DrawString(fila.Cantidad.ToString() + "  X  " + strImpUnit, FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strTotalItem, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
                // Accumulates the gross, VAT-included amount whatever the buyer condition, giving
                // the base for the percentage discount and surcharge below.
                TotalMasTodo += fila.ImpUnit * fila.Cantidad;
            }
            if (itemDetalleVenta.Desc != 0)
            {

                // Example: items totalling 1000 with Desc 10 give ImpDesc 100 and a running total
                // of 900; it prints as -100.00, or -82.64 for letter A buyers.
                double ImpDesc = TotalMasTodo * itemDetalleVenta.Desc / 100;
                TotalMasTodo -= ImpDesc;
                string ImpDescuento;
                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    ImpDescuento = string.Format("{0:N}", ImpDesc / 1.21);
                }
                else
                {
                    ImpDescuento = string.Format("{0:N}", ImpDesc);
                }

                e.Graphics.DrawString("Descuento...", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString("-" + ImpDescuento, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }

            if (itemDetalleVenta.Rec != 0)
            {

                // The surcharge percentage applies to the total after the percentage discount: 900
                // with Rec 5 gives 45, raising the running total to 945.
                double ImpRec = TotalMasTodo * itemDetalleVenta.Rec / 100;
                TotalMasTodo += ImpRec;
                string ImpRecargo;
                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    ImpRecargo = string.Format("{0:N}", ImpRec / 1.21);
                }
                else
                {
                    ImpRecargo = string.Format("{0:N}", ImpRec);
                }

                e.Graphics.DrawString("Recargo...", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpRecargo, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }

            // ImpDesc is a fixed amount applied after the percentages; when Desc is also non-zero,
            // two "Descuento..." lines print.
            if (itemDetalleVenta.ImpDesc != 0)
            {
                double ImpDesc = itemDetalleVenta.ImpDesc;
                TotalMasTodo -= ImpDesc;
                string ImpDescuento;
                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    ImpDescuento = string.Format("{0:N}", ImpDesc / 1.21);
                }
                else
                {
                    ImpDescuento = string.Format("{0:N}", ImpDesc);
                }

                e.Graphics.DrawString("Descuento...", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString("-" + ImpDescuento, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }
            // ImpRec is a fixed surcharge amount, applied after every discount and printed without
            // a sign.
            if (itemDetalleVenta.ImpRec != 0)
            {
                double ImpRec = itemDetalleVenta.ImpRec;
                TotalMasTodo += ImpRec;
                string ImpRecargo;
                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    ImpRecargo = string.Format("{0:N}", ImpRec / 1.21);
                }
                else
                {
                    ImpRecargo = string.Format("{0:N}", ImpRec);
                }

                e.Graphics.DrawString("Recargo...", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpRecargo, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }

            // Rounding prints only when the Redondeo flag is set and the amount is non-zero;
            // letter A buyers see it divided by 1.21, like the other adjustments.
            if (itemDetalleVenta.Redondeo && itemDetalleVenta.ImpRedondeo != 0)
            {
                string ImpRedondeo;

                if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
                {
                    ImpRedondeo = string.Format("{0:N}", itemDetalleVenta.ImpRedondeo / 1.21);
                }
                else
                {
                    ImpRedondeo = string.Format("{0:N}", itemDetalleVenta.ImpRedondeo);
                }


                e.Graphics.DrawString("Redondeo", FuenteTicket, Brushes.Black, 0, ArribaAbajo += Separacion);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpRedondeo, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }


            // Total is treated as including 21% VAT. For example, 1210.00 splits into a net
            // 1000.00 in ImpSubtotal and VAT of 210.00 in ImpIva21T.
            double ImReal = itemDetalleVenta.Total / 1.21;
            double ImpIva21Value = itemDetalleVenta.Total - ImReal;
            string ImpSubtotal = string.Format("{0:N}", ImReal);
            string ImpIva21T = string.Format("{0:N}", ImpIva21Value);

            // Letter A buyers get SUBTOTAL, IVA 21% and TOTAL; all others get only TOTAL plus the
            // transparency block showing the VAT contained.
            if (CondVenta == "IVA Responsable Inscripto" || CondVenta == "Responsable Monotributo")
            {
                // Adding Separacion twice leaves a blank 16-unit line before the totals.
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                e.Graphics.DrawString("SUBTOTAL", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpSubtotal, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
                ArribaAbajo += Separacion;
                e.Graphics.DrawString("IVA 21%", FuenteTicket, Brushes.Black, 000, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpIva21T, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);

                FuenteTicket = new Font("Terminal", 11, FontStyle.Regular);
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                e.Graphics.DrawString("TOTAL", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                // The printed total comes from itemDetalleVenta.Total, as stored, not from the
                // running total built above.
                string ImprimoTotal = string.Format("{0:N}", itemDetalleVenta.Total);
                e.Graphics.DrawString(ImprimoTotal, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }
            else
            {

                FuenteTicket = new Font("Terminal", 11, FontStyle.Regular);
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                e.Graphics.DrawString("TOTAL", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                string ImprimoTotal = string.Format("{0:N}", itemDetalleVenta.Total);
                e.Graphics.DrawString(ImprimoTotal, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
                // Legends print in 7 pt but keep the 16-unit line spacing.
                FuenteTicket = new Font("Terminal", 7, FontStyle.Regular);
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                e.Graphics.DrawString("Régimen de Transparencia Fiscal al Consumidor (Ley 27.743)", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                ArribaAbajo += Separacion;
                e.Graphics.DrawString("IVA Contenido: $", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(ImpIva21T, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);

                ArribaAbajo += Separacion;
                e.Graphics.DrawString("Otros Impuestos Nacionales Indirectos: $", FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                formato.Alignment = StringAlignment.Far;
                // This amount is a fixed literal with a comma decimal, not formatted through the
                // culture.
                e.Graphics.DrawString("0,00", FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);


                // Only the exact value "SI" enables the legend, which is wrapped into lines of at
                // most 40 characters; a single longer word still prints whole on its own line.
                if (frmLogin.itemParametrosVenta.LeyendaIIBB == "SI")
                {
                    List<string> Lineas = DividirTextoPorCaracteres(frmLogin.itemParametrosVenta.LeyendaIIBBtexto, 40);
                    foreach (string part in Lineas)
                    {
                        ArribaAbajo += Separacion;
                        e.Graphics.DrawString(part, FuenteTicket, Brushes.Black, 0, ArribaAbajo);
                    }
                }

                // Only the exact value "SI" prints this two-line centred notice.
                if (frmLogin.itemParametrosVenta.Leyenda147Caba == "SI")
                {
                    formato.Alignment = StringAlignment.Center;
                    ArribaAbajo += Separacion;
                    e.Graphics.DrawString("147 - Teléfono Gratuito CABA,", FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);
                    ArribaAbajo += Separacion;
                    e.Graphics.DrawString("Área de Defensa y Protección al Consumidor", FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);
                }
            }



            // Observations are cut to 30 characters and drawn with Near alignment starting at x
            // 140, so the text begins at the middle of the ticket.
            if (itemDetalleVenta.Observaciones != "")
            {
                string Observaciones;
                if (itemDetalleVenta.Observaciones.Length > 30) Observaciones = itemDetalleVenta.Observaciones.Substring(0, 30); else Observaciones = itemDetalleVenta.Observaciones;

                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                formato.Alignment = StringAlignment.Near;
                e.Graphics.DrawString("Obs: " + Observaciones, FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);
            }

            //----------QR---------
            if (itemDetalleVenta.TipoComprobante == "Fiscal")
            {
                // Only "Fiscal" vouchers reach this branch; every other type, including Manual and
                // Presupuesto, prints the notice in the else branch instead.
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // Encodes strQR as given with low error correction; GetGraphic(20) renders 20
                // pixels per module, and the image is then scaled to 100 by 100 when drawn.
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(itemDetalleVenta.strQR, QRCodeGenerator.ECCLevel.L);
                QRCode qrCode = new QRCode(qrCodeData);
                // Genera el QR en formato Bitmap
                Bitmap qrImage = qrCode.GetGraphic(20);
                ArribaAbajo += Separacion;
                // A 100-wide image at x 90 spans 90 to 190, so it sits centred on x 140 like the
                // centred text.
                e.Graphics.DrawImage(qrImage, 90, ArribaAbajo += Separacion, 100, 100);
                qrImage.Dispose();
                // Spacing drops back to 12. With the image top at y, the two jumps of 96 and 24
                // put the next line at y + 120, which clears the 100-unit image.
                Separacion = 12;
                ArribaAbajo = ArribaAbajo + Separacion * 8;

                FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                formato.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("Referencia Electronica del Comprobante", FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);
                ArribaAbajo += Separacion;
                formato.Alignment = StringAlignment.Near;
                // CAE is left-aligned and its expiry right-aligned on the same row.
                e.Graphics.DrawString("CAE: " + itemDetalleVenta.CAE, FuenteTicket, Brushes.Black, 0, ArribaAbajo, formato);
                formato.Alignment = StringAlignment.Far;
                e.Graphics.DrawString("Vto.: " + itemDetalleVenta.CAEVencimiento, FuenteTicket, Brushes.Black, 280, ArribaAbajo, formato);
            }
            else
            {
                FuenteTicket = new Font("Terminal", 9, FontStyle.Regular);
                formato.Alignment = StringAlignment.Center;
                ArribaAbajo = ArribaAbajo + Separacion + Separacion;
                e.Graphics.DrawString("Documento no válido como factura", FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);
            }


            formato.Alignment = StringAlignment.Center;
            // This gap is 24 units after the QR block, which set Separacion to 12, and 32
            // otherwise.
            ArribaAbajo = ArribaAbajo + Separacion + Separacion;
            e.Graphics.DrawString("Gracias por su compra", FuenteTicket, Brushes.Black, 140, ArribaAbajo, formato);

            // Ends printing after this page.
            e.HasMorePages = false;

        }

        /// <summary>
        /// Greedy word wrap on single spaces. Example with "uno dos tres" and a limit of 7: "uno
        /// dos" has exactly 7 characters and stays together, "tres" would exceed the limit and
        /// starts a new line, giving ["uno dos", "tres"]. Empty input returns an empty list, and
        /// repeated spaces yield empty words that leave the line unchanged.
        /// </summary>
        private static List<string> DividirTextoPorCaracteres(string texto, int maxCaracteres)
        {
            List<string> resultado = new List<string>();
            string[] palabras = texto.Split(' ');
            string linea = "";

            foreach (string palabra in palabras)
            {
                // Si la palabra es más larga de lo permitido, la colocamos en una línea independiente
                if (palabra.Length > maxCaracteres)
                {
                    // Si ya tenemos una línea en curso, la añadimos
                    if (!string.IsNullOrEmpty(linea))
                    {
                        resultado.Add(linea.Trim());
                    }
                    // Colocamos la palabra larga en una línea (aunque exceda el límite)
                    resultado.Add(palabra);
                    linea = ""; // Reinicia la línea
                }
                // Si la línea + palabra es más larga de lo permitido, guardamos la línea y empezamos una nueva
                else if ((linea + " " + palabra).Trim().Length > maxCaracteres)
                {
                    // The current line is never empty here: when it is empty the joined text is
                    // just the word, which the first branch has already limited to maxCaracteres.
                    resultado.Add(linea); // Guarda la línea actual
                    linea = palabra; // Empieza una nueva línea con la palabra actual
                }
                else
                {
                    // Añadimos la palabra a la línea actual
                    linea = (linea + " " + palabra).Trim();
                }
            }

            // Añadimos la última línea (si quedó algo)
            if (!string.IsNullOrEmpty(linea))
            {
                resultado.Add(linea);
            }

            return resultado;
        }



    }



}
