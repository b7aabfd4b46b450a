/*
 * Finishes a sale on the sales form and persists it. PagarVenta takes the totals already shown in
 * the form's text boxes and picks a receipt path. For a fiscal receipt it asks
 * FactHomologacion.Facturar for a number and CAE. For a manual one it increments the Remito
 * counter in Numeradores instead. It then writes the sale header, the line items, the payments,
 * the cash-box and current-account entries, stock and promotion counters, and finally prints.
 * Errors are reported through the form's Error and TipoError fields rather than thrown.
 * ReiniciarVenta and btnCancelar_Click return the form to a state ready for the next sale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using Lanrevan.ModelsDB;
using Lanrevan.WebServices;
using Lanrevan.Models;
using QRCoder;
using System.Security.Cryptography;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Geom;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.IO.Image;
using iText.IO.Font.Constants;
using System.Net.Http;
using Newtonsoft.Json;
using Lanrevan.Properties;

namespace Lanrevan
{
    public partial class frmVentas : Form
    {
        /// <summary>
        /// Lines of the sale in progress. PagarVenta changes ImpUnit on dollar lines in place, so
        /// after a successful payment these entries hold peso prices.
        /// </summary>
        public List<Models.ItemsVenta> lstItemsVenta = new List<Models.ItemsVenta>();


        /// <summary>
        /// Callers must check Error and TipoError afterwards, because every failure path, including
        /// the catch, returns normally. Validation failures return before any database write. A
        /// failed AFIP call also returns before any database write. Once the Numeradores update has
        /// run, later failures leave the rows already written in place.
        /// </summary>
        public async Task PagarVenta()
        {
            Double dblTotal;
            // This parse sits outside the main try, so a bad total returns at once without calling
            // AplicarItemsVenta. Double.Parse follows the current culture's decimal separator.
            try { dblTotal = Double.Parse(this.TxtTotal.Text); } catch (Exception) { Error = true; TipoError = "Error al calcular el total de la venta"; return; }

            ResultadoAFIP Respuesta;
            try 
            {
                Models.DetalleVenta ItemDetalleVenta = new Models.DetalleVenta();
                ItemDetalleVenta.Fecha = DateTime.Now;
                ItemDetalleVenta.Hora = DateTime.Now.ToString("HH:mm:ss");
                ItemDetalleVenta.Total = dblTotal;
                // These parses are inside the try. Unparsable discount, surcharge or rounding text
                // ends in the catch below.
                ItemDetalleVenta.Desc = Double.Parse(TxtDesc.Text);
                ItemDetalleVenta.Rec = Double.Parse(TxtRec.Text);
                ItemDetalleVenta.ImpDesc = Double.Parse(ImpDesc1.Text);
                ItemDetalleVenta.ImpRec = Double.Parse(ImpRec1.Text);
                ItemDetalleVenta.Redondeo = CheckRedo.Checked;
                ItemDetalleVenta.ImpRedondeo = Double.Parse(TxtRedondeo.Text);
                ItemDetalleVenta.Observaciones = strObservaciones;

                string strCuit = frmLogin.itemParametrosFiscales.Cuit;
                // Dashes are stripped so the CUIT digits parse as Int64. Any other non-digit
                // character makes Parse throw into the catch.
                strCuit = strCuit.Replace("-", "");
                Int64 lCuit = Int64.Parse(strCuit);
                int iPtoVta = Int32.Parse(frmLogin.itemParametrosFiscales.PuntoVenta);

                int CompTipo = 0;
                int DocTipo = 0;
                int CondicionIVAReceptor = 0;

                // Net and VAT are split out of the gross total at a fixed 21% rate, each rounded
                // to cents. With a total of 121, neto = 100 and iva = 21. With a total of 100,
                // 82.6446 rounds to 82.64 and iva = 17.36.
                Double neto = dblTotal  / 1.21;
                neto = Math.Round(neto, 2);
                Double iva = (dblTotal - neto);
                iva = Math.Round(iva, 2);
                // 1 serves as the "no usable document" marker. It stays 1 with no client or when
                // the document fails to parse, and the fiscal checks below reject it for clients
                // that need a document.
                Int64 longDoc = 1;

                string NombreCliente = "";
                if (ItemCliente != null)
                {
                    string strDoc = ItemCliente.Documento;
                    strDoc = strDoc.Replace("-", "");
                    NombreCliente = ItemCliente.DescCliente;
                    // A document that fails to parse is not an error here. It falls back to 1, and
                    // only the fiscal path reacts to that.
                    try { longDoc = Int64.Parse(strDoc); } catch(Exception) { longDoc = 1; }
                }
                if (RFiscal.Checked)
                {
                    // A Monotributo issuer always uses type 11 whatever the client. Otherwise no
                    // client or "Consumidor Final" gives 6, and every other Facturacion value
                    // gives 1.
                    if (frmLogin.itemParametrosFiscales.TipoRegimen == "Monotributo")
                    {
                        CompTipo = 11;
                    }
                    else
                    {
                        if (ItemCliente == null) { CompTipo = 6; }
                        else if (ItemCliente.Facturacion == "Consumidor Final") { CompTipo = 6; }
                        else if (ItemCliente.Facturacion == "IVA Responsable Inscripto") { CompTipo = 1; }
                        else if (ItemCliente.Facturacion == "Responsable Monotributo") { CompTipo = 1; }
                        else { CompTipo = 1; }
                    }


                    // Document type and receiver condition depend only on the client, not on the
                    // issuer's regime. Every client other than a final consumer gets DocTipo 80
                    // and must have a parsed document, or the method returns with an error before
                    // invoicing.
                    if (ItemCliente == null) { DocTipo = 96; CondicionIVAReceptor = 5; }
                    else if (ItemCliente.Facturacion == "Consumidor Final") { DocTipo = 96; CondicionIVAReceptor = 5; }
                    else if (ItemCliente.Facturacion == "IVA Responsable Inscripto")
                    {
                        DocTipo = 80; CondicionIVAReceptor = 1;
                        if (longDoc == 1) { Error = true; TipoError = "Error, el cliente es Responsable Inscripto y el documento no puede estar vacío o contiene error"; return; }
                    }
                    else if (ItemCliente.Facturacion == "Responsable Monotributo")
                    {
                        DocTipo = 80; CondicionIVAReceptor = 6;
                        if (longDoc == 1) { Error = true; TipoError = "Error, el cliente es Responsable Monotributo y el documento no puede estar vacío o contiene error"; return; }
                    }
                    else { 
                        DocTipo = 80; 
                        // Facturacion values not matched above are converted by
                        // Funciones.CondicionIVAReceptorInt.
                        CondicionIVAReceptor = Funciones.CondicionIVAReceptorInt(ItemCliente.Facturacion);
                        if (longDoc == 1) { Error = true; TipoError = "Error, el cliente es " + ItemCliente.Facturacion + " y el documento no puede estar vacío o contiene error"; return; }
                    }
                    //CondicionIVAReceptor = 5, Consumidor Final.
                    Respuesta = await FactHomologacion.Facturar(frmLogin.itemParametrosFiscales.TipoRegimen, lCuit, iPtoVta, CompTipo, DocTipo, longDoc, neto, iva, dblTotal, 0, 0, CondicionIVAReceptor);

                    // A null answer stops the sale. No database row has been written yet.
                    if (Respuesta == null) { Error = true; TipoError = "Error al facturar con AFIP"; return; }

                    ItemDetalleVenta.TipoComprobante = "Fiscal";
                    ItemDetalleVenta.PuntoVenta = iPtoVta;
                    ItemDetalleVenta.NroComprobante = Respuesta.CbteNumero;
                    ItemDetalleVenta.CAE = Respuesta.CAE;
                    ItemDetalleVenta.CAEVencimiento = Respuesta.CAEFchVto;
                    // The QR string takes DateTime.Now at this moment, not ItemDetalleVenta.Fecha,
                    // so the two can differ by the time the AFIP call took.
                    ItemDetalleVenta.strQR = Funciones.GenerarStrQr(DateTime.Now, lCuit, iPtoVta, CompTipo, Respuesta.CbteNumero, dblTotal, Respuesta.CAE, DocTipo, longDoc);
                }
                else
                {
                    // For manual receipts the Remito counter is read, incremented and written
                    // back. The new value becomes the receipt number, with point of sale 0 and CAE
                    // "0".
                    var BusRem = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>($"Select * from \"Numeradores\"");
                    BusRem.Remito = BusRem.Remito + 1;
                    await ApiDB.UpdateAsync<Numeradores>($"\"Numeradores\"", $"\"IdNumeradores\"", BusRem);

                    ItemDetalleVenta.TipoComprobante = "Manual";
                    ItemDetalleVenta.PuntoVenta = 0;
                    ItemDetalleVenta.NroComprobante = BusRem.Remito;
                    ItemDetalleVenta.CAE = "0";
                    ItemDetalleVenta.CAEVencimiento = "";
                    ItemDetalleVenta.strQR = "";
                }

                // Dollar lines are converted to pesos at frmInicio.dblPrecioDolarVenta and rounded
                // to cents. For example, 10 at a rate of 1000 gives 10000. ImpOrig and ImpTotal
                // are not touched here.
                foreach (ItemsVenta ItemVta in lstItemsVenta)
                {
                    if (ItemVta.Moneda == "DOL")
                    {
                        ItemVta.ImpUnit = Math.Round((ItemVta.ImpUnit * frmInicio.dblPrecioDolarVenta), 2);
                    }
                }


                // The sale id comes from the same Numeradores row. It is read again, so on the
                // manual path this read already sees the incremented Remito.
                var BusNum = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>($"Select * from \"Numeradores\"");

                BusNum.IdVenta = BusNum.IdVenta + 1;
                await ApiDB.UpdateAsync<Numeradores>($"\"Numeradores\"", $"\"IdNumeradores\"", BusNum);

                Ventas DetVentas = new Ventas();

                DetVentas.IdVenta = BusNum.IdVenta;
                DetVentas.Total = dblTotal;
                DetVentas.Fecha = ItemDetalleVenta.Fecha;
                DetVentas.Hora = ItemDetalleVenta.Fecha.ToString("HH:mm:ss");
                DetVentas.SubTotal = Double.Parse(TxtSubTot.Text);
                DetVentas.Descuento = Double.Parse(TxtDesc.Text);
                DetVentas.Recargo = Double.Parse(TxtRec.Text);
                DetVentas.ImporteDescuento = Double.Parse(ImpDesc1.Text);
                DetVentas.ImporteRecargo = Double.Parse(ImpRec1.Text);
                DetVentas.Redondeo = ItemDetalleVenta.ImpRedondeo;
                DetVentas.Moneda = "PES";
                DetVentas.Usuario = tmpVendedor;
                DetVentas.TipoFactura = ItemDetalleVenta.TipoComprobante;
                DetVentas.CodigoFactura = CompTipo.ToString();
                // The number is "PuntoVenta-NroComprobante", for example "3-45". Manual receipts
                // always give "0-" followed by the remito number.
                DetVentas.NumeroFactura = ItemDetalleVenta.PuntoVenta.ToString() + "-" + ItemDetalleVenta.NroComprobante.ToString();
                DetVentas.Observaciones = ItemDetalleVenta.Observaciones;
                if (ItemCliente != null) DetVentas.Cliente = ItemCliente.CodCliente; else DetVentas.Cliente = "";
                // The rbCosto test is a separate statement after the if/else chain. When that
                // button is checked it sets "Costo" over whatever the chain chose.
                if (rbPublico.Checked) DetVentas.TipoVenta = "Publico"; else if (rbMayorista.Checked) DetVentas.TipoVenta = "Mayorista"; if (rbCosto.Checked) DetVentas.TipoVenta = "Costo";
                await ApiDB.InsertAsync<Ventas>("Ventas", DetVentas);

                ModelsDB.CompAfip ItemCompAfip = new ModelsDB.CompAfip();

                // Only fiscal sales insert a CompAfip row.
                if (RFiscal.Checked)
                {
                    ItemCompAfip.IdVenta = BusNum.IdVenta;
                    ItemCompAfip.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCompAfip.Cuit = lCuit.ToString();
                    ItemCompAfip.TipoComp = CompTipo.ToString();
                    ItemCompAfip.Neto = neto;
                    ItemCompAfip.Iva = iva;
                    ItemCompAfip.Total = dblTotal;
                    ItemCompAfip.CAE = ItemDetalleVenta.CAE;
                    ItemCompAfip.VencCAE = ItemDetalleVenta.CAEVencimiento;
                    ItemCompAfip.StrQR = ItemDetalleVenta.strQR;
                    ItemCompAfip.PuntoVta = ItemDetalleVenta.PuntoVenta.ToString();
                    ItemCompAfip.NumeroComp = ItemDetalleVenta.NroComprobante.ToString();
                    ItemCompAfip.TipoDoc = DocTipo.ToString();
                    ItemCompAfip.NumDoc = longDoc.ToString();
                    ItemCompAfip.ApellidoyNombre = NombreCliente;
                    ItemCompAfip.CondicionIVAReceptor = CondicionIVAReceptor.ToString();
                    ItemCompAfip.Moneda = "PES";
                    await ApiDB.InsertAsync<ModelsDB.CompAfip>("CompAfip", ItemCompAfip);
                }
                else
                {
                    // The manual branch fills the same fields but inserts nothing. The object is
                    // only passed to Funciones.Imprimir at the end, carrying CompTipo, DocTipo and
                    // CondicionIVAReceptor still at 0.
                    ItemCompAfip.IdVenta = BusNum.IdVenta;
                    ItemCompAfip.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCompAfip.Cuit = lCuit.ToString();
                    ItemCompAfip.TipoComp = CompTipo.ToString();
                    ItemCompAfip.Neto = neto;
                    ItemCompAfip.Iva = iva;
                    ItemCompAfip.Total = dblTotal;
                    ItemCompAfip.CAE = ItemDetalleVenta.CAE;
                    ItemCompAfip.VencCAE = ItemDetalleVenta.CAEVencimiento;
                    ItemCompAfip.StrQR = ItemDetalleVenta.strQR;
                    ItemCompAfip.PuntoVta = ItemDetalleVenta.PuntoVenta.ToString();
                    ItemCompAfip.NumeroComp = ItemDetalleVenta.NroComprobante.ToString();
                    ItemCompAfip.TipoDoc = DocTipo.ToString();
                    ItemCompAfip.NumDoc = longDoc.ToString();
                    ItemCompAfip.ApellidoyNombre = NombreCliente;
                    ItemCompAfip.CondicionIVAReceptor = CondicionIVAReceptor.ToString();
                    ItemCompAfip.Moneda = "PES";
                }

                List<ItemVentas> lstItemVentas = new List<ItemVentas>();

                // When the sale comes from a preventa, each preventa line first adds its quantity
                // back to stock. The same is done for child products, scaled by the child
                // quantity. The sale lines further down then subtract their own quantities.
                if (boolPreventa == true)
                {
                    foreach (ItemPreventas item in this.lstItemPreventas)
                    {
                        // Single quotes in product codes are doubled so the value fits inside the
                        // SQL string literal. The same pattern is used for every product lookup
                        // below.
                        var BusProducto = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Productos>($"Select * from \"Productos\" where \"IdProducto\" = '{item.IdProducto?.Replace("'", "''")}'");
                        if (BusProducto != null)
                        {
                            if (BusProducto.ControlaStock == "SI")
                            {
                                BusProducto.CantStock = BusProducto.CantStock + item.Cantidad;
                                await ApiDB.UpdateAsync<ModelsDB.Productos>("Productos", "Id", BusProducto);
                            }
                            if (BusProducto.Hijos == "SI")
                            {
                                var listHijos = await ApiDB.QueryAsync<ProductosHijo>($"Select * from \"ProductosHijo\" where \"IdProducto\" = '{BusProducto.IdProducto?.Replace("'", "''")}'");
                                foreach (ProductosHijo itemProdHijo in listHijos)
                                {
                                    var itemHijos = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Productos>($"Select * from \"Productos\" where \"IdProducto\" = '{itemProdHijo.IdProductoHijo?.Replace("'", "''")}'");
                                    if (itemHijos != null)
                                    {
                                        if (itemHijos.ControlaStock == "SI")
                                        {
                                            itemHijos.CantStock = itemHijos.CantStock + (item.Cantidad * itemProdHijo.Cantidad);
                                            await ApiDB.UpdateAsync<ModelsDB.Productos>("Productos", "Id", itemHijos);
                                        }
                                    }
                                }
                            }
                        }

                        // Each ItemPreventas row is deleted after its stock has been handled. The
                        // Preventas header is deleted only after the whole loop.
                        await ApiDB.DeleteAsync($"\"ItemPreventas\"", $"\"Id\"", item.Id);

                    }
                    await ApiDB.DeleteAsync($"\"Preventas\"", $"\"IdPreventas\"", itemPreventas.IdPreventas);
                    // Promotions are loaded before lstProductosPromocionesVigentes is searched.
                    // Preventa quantities are added back to promotions that control quantity,
                    // mirroring the subtraction made for sale lines near the end.
                    await CargarProductosPromociones();

                    foreach (ItemPreventas item in this.lstItemPreventas)
                    {
                        // A promotion matches on both product code and exact discount percentage.
                        // A line whose discount differs from the promotion's is not counted.
                        ProductosPromociones BusPromoVigente = lstProductosPromocionesVigentes.Where(x => x.IdProducto == item.IdProducto && x.PorcentajeDescuento == item.Descuento).FirstOrDefault();
                        if (BusPromoVigente != null)
                        {
                            if (BusPromoVigente.ControlaCantidad == "SI")
                            {
                                BusPromoVigente.Cantidad += item.Cantidad;
                                await ApiDB.UpdateAsync<ProductosPromociones>($"ProductosPromociones", $"IdProductosPromociones", BusPromoVigente);

                            }
                        }
                    }
                }

                foreach (ItemsVenta item in lstItemsVenta)
                {
                    var BusProducto = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Productos>($"Select * from \"Productos\" where \"IdProducto\" = '{item.Codigo?.Replace("'", "''")}'");
                    if (BusProducto != null)
                    {
                        if (BusProducto.ControlaStock == "SI")
                        {
                            // Stock never goes negative. With 5 in stock and 8 sold, CantStock
                            // becomes 0 and a modal message names the product, which pauses the
                            // save until it is closed.
                            if (BusProducto.CantStock >= item.Cantidad)
                            {
                                BusProducto.CantStock = BusProducto.CantStock - item.Cantidad;
                            }
                            else { BusProducto.CantStock = 0; new frmMessageBox("Atención", "Producto: " + item.Descripcion + " sin stock suficiente, el producto fue llevado a 0 stock", "Info").ShowDialog(); }
                            await ApiDB.UpdateAsync<ModelsDB.Productos>($"Productos", $"Id", BusProducto);
                        }
                        // Products with children also consume child stock at line quantity times
                        // the child's quantity per unit. For example, 3 units with 2 per unit take
                        // 6, again floored at 0 with a message.
                        if (BusProducto.Hijos == "SI") {
                            var listHijos = await ApiDB.QueryAsync<ProductosHijo>($"Select * from \"ProductosHijo\" where \"IdProducto\" = '{BusProducto.IdProducto?.Replace("'", "''")}'");
                            foreach(ProductosHijo itemProdHijo in listHijos) {
                                var itemHijos = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Productos>($"Select * from \"Productos\" where \"IdProducto\" = '{itemProdHijo.IdProductoHijo?.Replace("'", "''")}'");
                                if (itemHijos != null) {
                                    if (itemHijos.ControlaStock == "SI")
                                    {
                                        if (itemHijos.CantStock < (item.Cantidad * itemProdHijo.Cantidad))
                                        {
                                            itemHijos.CantStock = 0; new frmMessageBox("Atención", "Producto: " + itemHijos.Descripcion + " sin stock suficiente, el producto fue llevado a 0 stock", "Info").ShowDialog();
                                        }
                                        else { itemHijos.CantStock = itemHijos.CantStock - (item.Cantidad * itemProdHijo.Cantidad); }
                                        await ApiDB.UpdateAsync<ModelsDB.Productos>("Productos", "Id", itemHijos);
                                    }
                                }
                            }
                        }
                    }

                    ItemVentas itemVentas = new ItemVentas();

                    itemVentas.Fecha = ItemDetalleVenta.Fecha.Date;
                    itemVentas.Descripcion = item.Descripcion;
                    itemVentas.IdVenta = BusNum.IdVenta;
                    itemVentas.IdProducto = item.Codigo;
                    itemVentas.Cantidad = item.Cantidad;
                    // Precio keeps the original price (ImpOrig) while PrecioVenta keeps ImpUnit,
                    // which is already in pesos for dollar lines after the conversion above.
                    itemVentas.Precio = item.ImpOrig;
                    itemVentas.Descuento = item.Descuento;
                    itemVentas.Recargo = item.Recargo;
                    itemVentas.PrecioVenta = item.ImpUnit;
                    itemVentas.Total = item.ImpTotal;
                    itemVentas.TipoVenta = item.TipoVenta;
                    if (BusProducto != null)
                    {
                        // The cost is converted at the same dollar rate when the line was in
                        // dollars. Lines without a product row record a cost of 0 and an empty
                        // supplier.
                        if (item.Moneda == "DOL")
                        {
                            itemVentas.PrecioCompra = Math.Round((BusProducto.PrecioCosto * frmInicio.dblPrecioDolarVenta), 2);
                        }
                        else
                        {
                            itemVentas.PrecioCompra = (BusProducto.PrecioCosto);
                        }
                    }
                    else itemVentas.PrecioCompra = 0;
                    if (ItemCliente != null) itemVentas.Cliente = ItemCliente.CodCliente; else itemVentas.Cliente = "";
                    if (BusProducto != null) itemVentas.Proveedor = BusProducto.Proveedor; else itemVentas.Proveedor = "";
                    itemVentas.Usuario = tmpVendedor;

                    lstItemVentas.Add(itemVentas);
                }
                // The items are copied into a List<object> and sent in a single InsertAsync call.
                var myItems = new List<object>(lstItemVentas);
                await ApiDB.InsertAsync<object>("ItemVentas", myItems);


                double EfectivoImp = 0;
                double BancoImp = 0;
                double MercadoPagoImp = 0;
                double CuentaCorrienteImp = 0;

                // Each payment is stamped with the new sale id and date, then added to a bucket.
                // Credito, Debito and Transferencia all go to Banco. Types not listed here are
                // still inserted into PagoVentas but create no cash-box entry.
                foreach(PagoVentas item in lstPagoVentas)
                {
                    item.IdVenta = BusNum.IdVenta;
                    item.Fecha = ItemDetalleVenta.Fecha.Date;
                    if (item.Tipo == "Efectivo")
                    {
                        EfectivoImp += item.Importe;
                    }
                    else if(item.Tipo == "Credito")
                    {
                        BancoImp += item.Importe;
                    }
                    else if (item.Tipo == "Debito")
                    {
                        BancoImp += item.Importe;
                    }
                    else if (item.Tipo == "Transferencia")
                    {
                        BancoImp += item.Importe;
                    }
                    else if (item.Tipo == "MercadoPago")
                    {
                        MercadoPagoImp += item.Importe;
                    }
                    else if (item.Tipo == "CuentaCorriente")
                    {
                        CuentaCorrienteImp += item.Importe;
                    }
                }
                var myItems2 = new List<object>(lstPagoVentas);
                await ApiDB.InsertAsync<object>("PagoVentas", myItems2);

                // At most one CajaDetalle row is written per bucket, and only for non-zero totals.
                // A sale paid in cash and by card therefore writes two rows.
                if (EfectivoImp != 0)
                {
                    ModelsDB.CajaDetalle ItemCajaDet = new ModelsDB.CajaDetalle();
                    ItemCajaDet.IdVenta = BusNum.IdVenta;
                    ItemCajaDet.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCajaDet.Hora = DateTime.Now.ToString("HH:mm:ss");
                    ItemCajaDet.Descripcion = "Venta de Productos o Servicios";
                    ItemCajaDet.TipoCaja = "Efectivo";
                    ItemCajaDet.Ingreso = EfectivoImp;
                    ItemCajaDet.Egreso = 0;
                    ItemCajaDet.Cierre = "NO";
                    ItemCajaDet.Usuario = tmpVendedor;

                    await ApiDB.InsertAsync<ModelsDB.CajaDetalle>("CajaDetalle", ItemCajaDet);
                }
                if (BancoImp != 0)
                {
                    ModelsDB.CajaDetalle ItemCajaDet = new ModelsDB.CajaDetalle();
                    ItemCajaDet.IdVenta = BusNum.IdVenta;
                    ItemCajaDet.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCajaDet.Hora = DateTime.Now.ToString("HH:mm:ss");
                    ItemCajaDet.Descripcion = "Venta de Productos o Servicios";
                    ItemCajaDet.TipoCaja = "Banco";
                    ItemCajaDet.Ingreso = BancoImp;
                    ItemCajaDet.Egreso = 0;
                    ItemCajaDet.Cierre = "NO";
                    ItemCajaDet.Usuario = tmpVendedor;

                    await ApiDB.InsertAsync<ModelsDB.CajaDetalle>("CajaDetalle", ItemCajaDet);
                }
                if (MercadoPagoImp != 0)
                {
                    ModelsDB.CajaDetalle ItemCajaDet = new ModelsDB.CajaDetalle();
                    ItemCajaDet.IdVenta = BusNum.IdVenta;
                    ItemCajaDet.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCajaDet.Hora = DateTime.Now.ToString("HH:mm:ss");
                    ItemCajaDet.Descripcion = "Venta de Productos o Servicios";
                    ItemCajaDet.TipoCaja = "MercadoPago";
                    ItemCajaDet.Ingreso = MercadoPagoImp;
                    ItemCajaDet.Egreso = 0;
                    ItemCajaDet.Cierre = "NO";
                    ItemCajaDet.Usuario = tmpVendedor;

                    await ApiDB.InsertAsync<ModelsDB.CajaDetalle>("CajaDetalle", ItemCajaDet);
                }
                // A current-account payment needs a selected client, since ItemCliente is
                // dereferenced here. Without one, the exception goes to the catch.
                if (CuentaCorrienteImp != 0)
                {
                    ModelsDB.ClientesCtaCte ItemCliCC = new ModelsDB.ClientesCtaCte();
                    ItemCliCC.IdVenta = BusNum.IdVenta;
                    ItemCliCC.Fecha = ItemDetalleVenta.Fecha.Date;
                    ItemCliCC.Hora = DateTime.Now.ToString("HH:mm:ss");
                    ItemCliCC.Descripcion = "Venta de Productos o Servicios";
                    ItemCliCC.Tipo = "Egreso";
                    ItemCliCC.Importe = CuentaCorrienteImp;
                    ItemCliCC.IdClientes = ItemCliente.IdClientes;
                    ItemCliCC.Usuario = tmpVendedor;

                    await ApiDB.InsertAsync<ModelsDB.ClientesCtaCte>("ClientesCtaCte", ItemCliCC);

                    // The balance is rebuilt from every current-account row of the client,
                    // including the one just inserted. Ingreso adds and any other Tipo subtracts.
                    // With Ingreso 500, Egreso 200 and the new Egreso 100, Saldo becomes 200.
                    var BusCtaCteCliente = await ApiDB.QueryAsync<ModelsDB.ClientesCtaCte>($"Select * from \"ClientesCtaCte\" where \"IdClientes\" = '{ItemCliente.IdClientes}'");
                    Double tmpSaldo = 0;
                    foreach(ModelsDB.ClientesCtaCte itemcci in BusCtaCteCliente)
                    {
                        if (itemcci.Tipo == "Ingreso") tmpSaldo = tmpSaldo + itemcci.Importe; else tmpSaldo = tmpSaldo - itemcci.Importe;
                    }
                    var busCliente = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Clientes>($"Select * from \"Clientes\" where \"IdClientes\" = '{ItemCliente.IdClientes}'");
                    if(busCliente != null)
                    {
                        busCliente.Saldo = tmpSaldo;
                        await ApiDB.UpdateAsync<ModelsDB.Clientes>("Clientes", "IdClientes", busCliente);
                    }
                }


                // Promotions that control quantity have the sold quantity subtracted. Each
                // matching line is also logged in ItemPromociones with the promotion's name.
                await CargarProductosPromociones();
                foreach (ItemsVenta item in lstItemsVenta)
                {
                    ProductosPromociones BusPromoVigente = lstProductosPromocionesVigentes.Where(x => x.IdProducto == item.Codigo && x.PorcentajeDescuento == item.Descuento).FirstOrDefault();
                    if (BusPromoVigente != null)
                    {
                        if (BusPromoVigente.ControlaCantidad == "SI")
                        {
                            BusPromoVigente.Cantidad -= item.Cantidad;
                            await ApiDB.UpdateAsync<ProductosPromociones>($"ProductosPromociones", $"IdProductosPromociones", BusPromoVigente);
                            var BusProducto = await ApiDB.QueryFirstOrDefaultAsync<ModelsDB.Productos>($"Select * from \"Productos\" where \"IdProducto\" = '{item.Codigo?.Replace("'", "''")}'");

                            ItemPromociones itemItemPromo = new ItemPromociones();
                            itemItemPromo.IdVenta = BusNum.IdVenta;
                            itemItemPromo.Fecha = ItemDetalleVenta.Fecha.Date;
                            itemItemPromo.IdProducto = item.Codigo;
                            itemItemPromo.Descripcion = item.Descripcion;
                            itemItemPromo.Cantidad = item.Cantidad;
                            itemItemPromo.Precio = item.ImpOrig;
                            itemItemPromo.Descuento = item.Descuento;
                            itemItemPromo.Recargo = item.Recargo;
                            itemItemPromo.PrecioVenta = item.ImpUnit;
                            itemItemPromo.Total = item.ImpTotal;
                            itemItemPromo.TipoVenta = item.TipoVenta;
                            if (ItemCliente != null) itemItemPromo.Cliente = ItemCliente.CodCliente; else itemItemPromo.Cliente = "";
                            itemItemPromo.NombrePromocion = BusPromoVigente.NombrePromocion;
                            if (BusProducto != null) itemItemPromo.Proveedor = BusProducto.Proveedor; else itemItemPromo.Proveedor = "";
                            itemItemPromo.Usuario = tmpVendedor;


                            await ApiDB.InsertAsync<ItemPromociones>($"ItemPromociones", itemItemPromo);

                        }
                    }
                }


                // A manual receipt is printed only when FacturaManual is not "NO". Fiscal receipts
                // are always printed.
                if (RManual.Checked) { if (frmLogin.itemParametrosFiscales.FacturaManual == "NO") { return; } }

                await Funciones.Imprimir(lstItemsVenta, ItemDetalleVenta, ItemCliente, ItemCompAfip);

            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace, and that full text is
                // what TipoError shows.
                Error = true; TipoError = "Error: " + ex.ToString();
                // Dollar lines go back to their dollar prices (rebuilt from ImpOrig), so paying
                // again converts them once.
                AplicarItemsVenta();
            }
        }

        /// <summary>
        /// Returns the form to an empty sale. The payment panel and amounts are reset, the receipt
        /// type comes from FiscalDefault, the client goes back to the general one, and the item
        /// list is cleared. Any exception is shown in a message box rather than rethrown.
        /// </summary>
        public void ReiniciarVenta()
        {
            try
            {
                this.GroupPagar.Visible = false;
                this.GroupMP.Visible = false;
                this.GroupTarjeta.Visible = false;
                this.TxtTarjeta.Text = "0";
                this.TxtMP.Text = "0";
                this.TxtCC.Text = "0";
                this.txtNroOpMP.Text = "";
                this.dgvPagos.Rows.Clear();

                this.ImpDesc1.Text = "0";
                this.ImpRec1.Text = "0";
                this.TxtDesc.Text = "0";
                this.TxtRec.Text = "0";

                if (frmLogin.itemParametrosVenta.FiscalDefault == "SI") { this.RFiscal.Checked = true; } else { this.RManual.Checked = true; }
                this.ItemCliente = null;
                this.LblDescClie.Text = "Venta Cliente General";
                this.lblSaldo.Text = "Saldo: $ 0";
                // The list is cleared before AplicarItemsVenta runs, so the grid and totals are
                // rebuilt from an empty sale.
                this.lstItemsVenta.Clear();
                AplicarItemsVenta();
            }
            catch (Exception e) { new frmMessageBox("Error", "Error al reiniciar Venta: " + e.ToString(), "Error").ShowDialog(); }
        }

        /// <summary>
        /// Truncates toward zero to two decimals, without rounding. 12.349 gives 12.34, and -12.349
        /// gives -12.34.
        /// </summary>
        public static double Redondeo(double value)
        {
            double c = Math.Pow(10, 2);
            return Math.Truncate(value * c) / c;
        }

        /// <summary>
        /// The button has two roles. With the payment panel hidden it asks before closing the form.
        /// With the panel open it only closes the panel, keeping the items and client, and returns
        /// focus to the barcode box.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (!GroupPagar.Visible)
            {
                DialogResult dialogResult = new frmMessageBox("Cancelar Venta", "Esta seguro que quiere cancelar?", "Pregunta").ShowDialog();
                if (dialogResult == DialogResult.Yes)
                {
                    Close();
                }
                else { txtCodBarras.Select(); }
            }
            else 
            {
                // These resets mirror the payment part of ReiniciarVenta, but discounts, the
                // client and the items are kept so the sale can continue.
                GroupPagar.Visible = false;
                GroupMP.Visible = false;
                GroupTarjeta.Visible = false;
                this.TxtTarjeta.Text = "0";
                this.TxtMP.Text = "0";
                this.TxtCC.Text = "0";
                this.dgvPagos.Rows.Clear();
                if (frmLogin.itemParametrosVenta.FiscalDefault == "SI") { this.RFiscal.Checked = true; } else { this.RManual.Checked = true; }
                txtCodBarras.Select();
            }
        }
    }
}
