/*
 * Handles the sales form's barcode entry, customer selection, customer balance, current-account
 * panel, pre-sale saving and quote printing. State is shared through form fields: ItemCliente and
 * TipoCliente are set by customer selection, and lstItemsVenta holds the lines on screen.
 * boolPreventa, itemPreventas and lstItemPreventas describe an already stored pre-sale being
 * edited. Saving a pre-sale takes the next remito number, then either rewrites the stored pre-sale
 * or inserts a new one. It then deducts stock, inserts the lines, consumes promotion quantities
 * and prints. The quote button takes a remito number and prints, but stores no lines and leaves
 * stock unchanged.
 */
using ExcelDataReader;
using ExcelDataReader.Log;
using Lanrevan.ModelsDB;
using iText.Layout.Borders;
using SpreadsheetLight;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Text.Json;
using System.Windows.Forms;
using Dapper;
using Newtonsoft.Json;
using Lanrevan.Models;
using System.Linq;

namespace Lanrevan
{
    public partial class frmVentas : Form
    {
        #region eventos
        /// <summary>
        /// Only Enter (character 13) triggers a lookup; every other key passes through to the text
        /// box untouched.
        /// </summary>
        private async void txtCodBarras_KeyPress(object sender, KeyPressEventArgs e)
        {
            //se presiono enter
            if (e.KeyChar == 13)
            {
                // Marking the key handled stops the text box from doing its own processing of the
                // Enter character.
                e.Handled = true;
                string strBus = txtCodBarras.Text;
                // An empty box returns before any query, and the box is not cleared in that case.
                if (strBus == "") return;
                strBus = strBus.Replace("'", "");
                strBus = strBus.Replace("\"", ""); //quitamos las comillas
                try
                {
                    // Takes the first product whose CodigoBarras equals the scanned text. A null
                    // result means no matching row, and then nothing is added and no message is
                    // shown.
                    Productos ItemProductos = await ApiDB.QueryFirstOrDefaultAsync<Productos>("SELECT * FROM \"Productos\" WHERE \"CodigoBarras\" = '" + SqlLiteral(strBus) + "'");
                    if (ItemProductos != null) AgregarItemVenta(ItemProductos);
                }
                catch (Exception ex) { new frmMessageBox("Error", "Error al buscar el producto: " + ex.Message, "Error").ShowDialog(); }
                // The box is cleared after a match, after no match and after an error alike, so
                // the next scan starts empty.
                txtCodBarras.Text = "";
            }
        }
        /// <summary>
        /// Picks a customer through the modal customer list and sets the price category
        /// (TipoCliente) and the sale-type radio buttons from it.
        /// </summary>
        private async void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            // Both the static pick and the form's own customer are cleared first, so closing the
            // picker without a choice leaves null and takes the general-customer branch below.
            frmClientes.itemCliente = null;
            ItemCliente = null;
            frmClientes formClientes = new frmClientes(true, "");
            formClientes.ShowDialog();
            if (frmClientes.itemCliente != null)
            {
                ItemCliente = frmClientes.itemCliente;
                LblDescClie.Text = ItemCliente.DescCliente;
                // LlenarDatosCtaCte is async void and is not awaited, so the balance label may
                // update after this method has already moved on.
                LlenarDatosCtaCte();

                // Any type other than "Publico General" is looked up by its description in
                // TipoClientes. If no row is found, TipoCliente and the radio buttons keep
                // whatever values they had before.
                if (ItemCliente.TipoCliente != "Publico General")
                {
                    // Single quotes in the description are doubled so the value stays inside the
                    // quoted SQL literal.
                    Lanrevan.ModelsDB.TipoClientes BusTipoClientes = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.TipoClientes>("Select * from \"TipoClientes\" where \"Descripcion\" = '" + (ItemCliente.TipoCliente ?? "").Replace("'", "''") + "'");
                    if (BusTipoClientes != null)
                    {
                        if (BusTipoClientes.Categorias == "")
                        {
                            TipoCliente = "TODOS";
                        }
                        else
                        {
                            TipoCliente = BusTipoClientes.Categorias;
                        }
                        rbMayorista.Checked = true;
                    }


                }
                else { rbPublico.Checked = true; TipoCliente = "TODOS"; }
            }
            else
            {
                // With no customer chosen, the form falls back to a general sale at public prices
                // with every category and a zero balance.
                LblDescClie.Text = "Venta Cliente General";
                lblSaldo.Text = "Saldo: $ 0";
                rbPublico.Checked = true;
                TipoCliente = "TODOS";
            }
            // Focus goes back to the barcode box so scanning can continue straight away.
            txtCodBarras.Select();
        }

        #endregion
        #region metodos




        /// <summary>
        /// Computes the selected customer's current-account balance from all of its ClientesCtaCte
        /// rows and shows it in lblSaldo. ItemCliente must be set. If it is null, or the query
        /// fails, the catch shows a balance of 0.
        /// </summary>
        private async void LlenarDatosCtaCte()
        {
            try
            {
                List<Lanrevan.ModelsDB.ClientesCtaCte> lstClientesCtaCte = await ApiDB.QueryAsync<Lanrevan.ModelsDB.ClientesCtaCte>(string.Format("Select * from \"ClientesCtaCte\" where \"IdClientes\" = {0}", ItemCliente.IdClientes));
                double dblSaldo = 0;
                // "Ingreso" rows subtract and every other Tipo adds. For example, a 1000 charge
                // and a 300 Ingreso give dblSaldo 700.
                foreach (var item in lstClientesCtaCte)
                {
                    if (item.Tipo == "Ingreso")
                    {
                        dblSaldo -= item.Importe;
                    }
                    else
                    {
                        dblSaldo += item.Importe;
                    }
                }
                // The sign is flipped for display, so the 700 above shows as -700. N formatting
                // uses the current culture's separators with two decimals.
                lblSaldo.Text = "Saldo: $ " + string.Format("{0:N}", (-dblSaldo));
            }
            catch (Exception)
            {
                lblSaldo.Text = "Saldo: $ 0";
            }
        }

        /// <summary>
        /// Turns any value into text for a single-quoted SQL literal by doubling its single quotes,
        /// so O'Neil becomes O''Neil. Convert.ToString returns an empty string for null, and the ??
        /// covers a null result as well.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return (Convert.ToString(value) ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Opens the current-account payment panel, and only once a customer is selected.
        /// </summary>
        private void btnCuentaCorriente_Click(object sender, EventArgs e)
        {
            if (ItemCliente == null)
            {
                frmMessageBox fmessage = new frmMessageBox("Atención", "Para utilizar la Cuenta Corriente debe primero seleccionar el Cliente", "Error");
                fmessage.ShowDialog();
                
                return;
            }
            groupCtaCte.Visible = true;
            // The panel is placed at a fixed point on the form each time it is shown.
            groupCtaCte.Location = new Point(258, 64);
            // Cash is set to 0 before Resto refreshes TxtResto. The refreshed remainder then
            // becomes the suggested current-account amount.
            TxtEfect.Text = "0";
            Resto();
            txtImporteCtaCte.Text = TxtResto.Text;
            // TxtCC stays at 0 until the amount is confirmed with btnIngresarCtaCte.
            TxtCC.Text = "0";
            txtImporteCtaCte.Select();

        }

        /// <summary>
        /// Hiding the panel keeps TxtCC at the 0 set when it opened, and Resto recomputes the
        /// remainder without it.
        /// </summary>
        private void btnCancelarCtaCte_Click(object sender, EventArgs e)
        {
            groupCtaCte.Visible = false;
            Resto();
        }

        /// <summary>
        /// Confirms the current-account amount. The text is parsed with the current culture, so
        /// "1500,50" and "1500.50" are read differently depending on the machine's settings.
        /// </summary>
        private void btnIngresarCtaCte_Click(object sender, EventArgs e)
        {
            double dblImporte;
            bool bImporte = double.TryParse(txtImporteCtaCte.Text, out dblImporte);
            if (bImporte)
            {
                TxtCC.Text = dblImporte.ToString();
            }
            else
            {
                frmMessageBox fmessage = new frmMessageBox("Error", "Error el importe debe ser un número", "Error");
                fmessage.ShowDialog();
                // On a bad amount the panel stays open and TxtCC keeps its previous value.
                return;
            }
            
            
            groupCtaCte.Visible = false;
            Resto();
        }

        /// <summary>
        /// Saves the sale as a pending pre-sale, adjusts stock and promotion quantities, prints it,
        /// and closes the form on success. A customer is required. Any exception in the main block
        /// sets Error and TipoError, re-enables the form and shows a message instead of closing.
        /// </summary>
        private async void btnPreventa_Click(object sender, EventArgs e)
        {
            if (ItemCliente == null)
            {
                frmMessageBox fmessage = new frmMessageBox("Atención", "Para utilizar la Preventa debe primero seleccionar el Cliente", "Error");
                fmessage.ShowDialog();
                return;
            }
            // Error is reset here because the same flag decides, at the end, whether the form
            // closes or shows TipoError.
            Error = false;
            double dblTotal;
            try
            {
                // A total that cannot be parsed stops everything before any database change is
                // made.
                dblTotal = double.Parse(TxtTotal.Text);
            }
            catch (Exception)
            {
                Error = true;
                TipoError = "Error al calcular el total de la venta";
                new frmMessageBox("Error", TipoError, "Error").ShowDialog();
                return;
            }
            try
            {

                
                // The form is disabled while the awaited database calls run, so the button cannot
                // be clicked again mid-save. Both exit paths below re-enable it.
                this.Enabled = false;
                tmpVendedor = Vendedor.Text;

                Models.DetalleVenta ItemDetalleVenta = new Models.DetalleVenta();
                ItemDetalleVenta.Fecha = DateTime.Now;
                ItemDetalleVenta.Hora = DateTime.Now.ToString("HH:mm:ss");
                ItemDetalleVenta.Total = dblTotal;
                // These parses can throw on malformed text. That lands in the catch before the
                // Numeradores counter has been touched.
                ItemDetalleVenta.Desc = double.Parse(TxtDesc.Text);
                ItemDetalleVenta.Rec = double.Parse(TxtRec.Text);
                ItemDetalleVenta.ImpDesc = double.Parse(ImpDesc1.Text);
                ItemDetalleVenta.ImpRec = double.Parse(ImpRec1.Text);
                ItemDetalleVenta.Redondeo = CheckRedo.Checked;
                ItemDetalleVenta.ImpRedondeo = double.Parse(TxtRedondeo.Text);
                ItemDetalleVenta.Observaciones = strObservaciones;

                string strCuit = frmLogin.itemParametrosFiscales.Cuit;
                strCuit = strCuit.Replace("-", "");
                // The CUIT from the fiscal parameters has its dashes removed and must then parse
                // as a long, or the whole save fails.
                long lCuit = long.Parse(strCuit);
                int iPtoVta = int.Parse(frmLogin.itemParametrosFiscales.PuntoVenta);
                int CompTipo = 0;
                int DocTipo = 0;
                int CondicionIVAReceptor = 0;
                // The total is treated as including 21% VAT. For example, a total of 100 gives 100
                // / 1.21 = 82.6446, rounded to 82.64 net, and 100 - 82.64 = 17.36 VAT.
                double neto = dblTotal/1.21;

                neto = Math.Round(neto, 2);
                double iva = dblTotal - neto;
                iva = Math.Round(iva, 2);
                // Documento has its dashes stripped and is parsed as a long. An empty or
                // non-numeric document falls back to 1.
                long longDoc = 1;
                string NombreCliente = "";
                if (ItemCliente != null)
                {
                    string strDoc = ItemCliente.Documento;
                    strDoc = strDoc.Replace("-", "");

                    NombreCliente = ItemCliente.DescCliente;

                    try
                    {
                        longDoc = long.Parse(strDoc);
                    }
                    catch (Exception)
                    {
                        longDoc = 1;
                    }

                }

                foreach (Models.ItemsVenta ItemVta in lstItemsVenta)
                {
                    // Dollar lines are converted in place to pesos at
                    // frmInicio.dblPrecioDolarVenta, rounded to cents. For example, a price of
                    // 12.5 at a rate of 1000 becomes 12500. Both the stored lines and the printout
                    // therefore carry pesos.
                    if (ItemVta.Moneda == "DOL")
                    {
                        ItemVta.ImpUnit = Math.Round(ItemVta.ImpUnit * frmInicio.dblPrecioDolarVenta,2);
                        
                    }
                }

                // Reads the single counters row, adds one to Remito and writes it back. If the
                // table has no row, BusRem is null and the save fails here.
                Numeradores BusRem = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");


                BusRem.Remito = BusRem.Remito + 1;
                await ApiDB.UpdateAsync<Numeradores>("\"Numeradores\"", "\"IdNumeradores\"", BusRem);



                // A pre-sale is recorded as a manual receipt with point of sale 0, the new remito
                // number, and no CAE or QR. NumeroFactura therefore reads "0-" followed by the
                // remito.
                ItemDetalleVenta.TipoComprobante = "Manual";
                ItemDetalleVenta.PuntoVenta = 0;
                ItemDetalleVenta.NroComprobante = BusRem.Remito;
                ItemDetalleVenta.CAE = "0";
                ItemDetalleVenta.CAEVencimiento = "";
                ItemDetalleVenta.strQR = "";

                long tmpIdPreventa = 0;
                // Editing an existing pre-sale: it keeps its id and is overwritten. Its previously
                // stored lines are undone before the current lines are applied below.
                if (boolPreventa)
                {
                    tmpIdPreventa = itemPreventas.IdPreventas;
                    itemPreventas.Total = dblTotal;
                    itemPreventas.SubTotal = double.Parse(TxtSubTot.Text);
                    itemPreventas.Descuento = double.Parse(TxtDesc.Text);
                    itemPreventas.Recargo = double.Parse(TxtRec.Text);
                    itemPreventas.ImporteDescuento = double.Parse(ImpDesc1.Text);
                    itemPreventas.ImporteRecargo = double.Parse(ImpRec1.Text);
                    itemPreventas.Redondeo = ItemDetalleVenta.ImpRedondeo;

                    itemPreventas.Moneda = "PES";
                    itemPreventas.NumeroFactura = ItemDetalleVenta.PuntoVenta.ToString() + "-" +
                                               ItemDetalleVenta.NroComprobante.ToString();

                    itemPreventas.Usuario = tmpVendedor;
                    itemPreventas.Observaciones = ItemDetalleVenta.Observaciones;
                    itemPreventas.Estado = "PENDIENTE";
                    if (ItemCliente != null) itemPreventas.Cliente = ItemCliente.CodCliente;
                    else itemPreventas.Cliente = "";

                    // Costo is checked last and overrides the other two. If no radio button is
                    // checked, TipoVenta keeps its earlier value.
                    if (rbPublico.Checked) itemPreventas.TipoVenta = "Publico";
                    else if (rbMayorista.Checked) itemPreventas.TipoVenta = "Mayorista";
                    if (rbCosto.Checked) itemPreventas.TipoVenta = "Costo";

                    await ApiDB.UpdateAsync<Preventas>("Preventas", "IdPreventas", itemPreventas);
                    // Each old line gives its quantity back to stock, and so does each child
                    // product in proportion. For example, 2 units of a parent whose child count is
                    // 3 return 6 to the child. The old line row is then deleted, since the current
                    // lines are inserted again below.
                    foreach (ItemPreventas item in lstItemPreventas)
                    {
                        Lanrevan.ModelsDB.Productos BusProducto = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + SqlLiteral(item.IdProducto) + "'");
                        if (BusProducto != null)
                        {
                            if (BusProducto.ControlaStock == "SI")
                            {
                                BusProducto.CantStock = BusProducto.CantStock + item.Cantidad;
                                await ApiDB.UpdateAsync<Lanrevan.ModelsDB.Productos>("Productos", "Id", BusProducto);
                            }

                            if (BusProducto.Hijos == "SI")
                            {
                                List<Lanrevan.ModelsDB.ProductosHijo> listHijos = await ApiDB.QueryAsync<Lanrevan.ModelsDB.ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = '" + SqlLiteral(BusProducto.IdProducto) + "'");

                                foreach (var itemProdHijo in listHijos)
                                {
                                    Lanrevan.ModelsDB.Productos itemHijos = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + SqlLiteral(itemProdHijo.IdProductoHijo) + "'");
                                    if (itemHijos != null)
                                    {
                                        if (itemHijos.ControlaStock == "SI")
                                        {
                                            itemHijos.CantStock = itemHijos.CantStock + item.Cantidad * itemProdHijo.Cantidad;
                                            await ApiDB.UpdateAsync<Lanrevan.ModelsDB.Productos>("Productos", "Id", itemHijos);
                                        }
                                    }

                                }

                            }
                        }


                        await ApiDB.DeleteAsync("\"ItemPreventas\"", "\"Id\"", item.Id);
                    }

                    // Promotions are reloaded, and each old line's quantity is added back to the
                    // vigente promotion with the same product and discount percentage. An old line
                    // whose promotion is no longer vigente returns nothing.
                    await CargarProductosPromociones();
                    foreach (ItemPreventas item in lstItemPreventas)
                    {

                        Lanrevan.ModelsDB.ProductosPromociones BusPromoVigente = lstProductosPromocionesVigentes.Where(x => x.IdProducto == item.IdProducto && x.PorcentajeDescuento == item.Descuento).FirstOrDefault();
                        if (BusPromoVigente != null)
                        {
                            if (BusPromoVigente.ControlaCantidad == "SI")
                            {
                                BusPromoVigente.Cantidad = BusPromoVigente.Cantidad + item.Cantidad;
                                await ApiDB.UpdateAsync<Lanrevan.ModelsDB.ProductosPromociones>("ProductosPromociones", "IdProductosPromociones", BusPromoVigente);
                            }
                        }

                    }
                }
                else
                {
                    // New pre-sale: the IdVenta counter is incremented and its new value becomes
                    // the pre-sale id. That id is shared with the lines inserted below.
                    Numeradores BusNum = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");

                    BusNum.IdVenta = BusNum.IdVenta + 1;

                    await ApiDB.UpdateAsync<Numeradores>("\"Numeradores\"", "\"IdNumeradores\"", BusNum);

                    Preventas DetVentas = new Preventas();
                    tmpIdPreventa = BusNum.IdVenta; ;
                    DetVentas.IdPreventas = BusNum.IdVenta;
                    DetVentas.Total = dblTotal;
                    DetVentas.Fecha = ItemDetalleVenta.Fecha;
                    DetVentas.Hora = ItemDetalleVenta.Fecha.ToString("HH:mm:ss");
                    DetVentas.SubTotal = double.Parse(TxtSubTot.Text);
                    DetVentas.Descuento = double.Parse(TxtDesc.Text);
                    DetVentas.Recargo = double.Parse(TxtRec.Text);
                    DetVentas.ImporteDescuento = double.Parse(ImpDesc1.Text);
                    DetVentas.ImporteRecargo = double.Parse(ImpRec1.Text);
                    DetVentas.Redondeo = ItemDetalleVenta.ImpRedondeo;

                    DetVentas.Moneda = "PES";
                    DetVentas.NumeroFactura = ItemDetalleVenta.PuntoVenta.ToString() + "-" +
                                               ItemDetalleVenta.NroComprobante.ToString();

                    DetVentas.Usuario = tmpVendedor;
                    DetVentas.Observaciones = ItemDetalleVenta.Observaciones;
                    DetVentas.Estado = "PENDIENTE";
                    if (ItemCliente != null) DetVentas.Cliente = ItemCliente.CodCliente;
                    else DetVentas.Cliente = "";

                    if (rbPublico.Checked) DetVentas.TipoVenta = "Publico";
                    else if (rbMayorista.Checked) DetVentas.TipoVenta = "Mayorista";
                    if (rbCosto.Checked) DetVentas.TipoVenta = "Costo";




                    // The pre-sale header is inserted before its lines, so tmpIdPreventa already
                    // refers to a stored row when the lines reference it.
                    await ApiDB.InsertAsync<Preventas>("Preventas", DetVentas);


                }
                // The fiscal record is only filled in to pass to the printer. Comprobante type,
                // document type and IVA condition are all 0, and nothing here stores it.
                Lanrevan.ModelsDB.CompAfip ItemCompAfip = new Lanrevan.ModelsDB.CompAfip();
                ItemCompAfip.IdVenta = tmpIdPreventa;
                ItemCompAfip.Fecha = ItemDetalleVenta.Fecha.Date;
                ItemCompAfip.Cuit = lCuit.ToString();
                ItemCompAfip.TipoComp = CompTipo.ToString(); ;
                ItemCompAfip.Neto = neto;
                ItemCompAfip.Iva = iva;
                ItemCompAfip.Total = dblTotal;
                ItemCompAfip.CAE = ItemDetalleVenta.CAE;
                ItemCompAfip.VencCAE = ItemDetalleVenta.CAEVencimiento;
                ItemCompAfip.StrQR = ItemDetalleVenta.strQR;
                ItemCompAfip.PuntoVta = ItemDetalleVenta.PuntoVenta.ToString();
                ItemCompAfip.NumeroComp = ItemDetalleVenta.NroComprobante.ToString();
                ItemCompAfip.TipoDoc = DocTipo.ToString();
                ItemCompAfip.NumDoc = longDoc.ToString(); ;
                ItemCompAfip.ApellidoyNombre = NombreCliente;
                ItemCompAfip.CondicionIVAReceptor = CondicionIVAReceptor.ToString();
                ItemCompAfip.Moneda = "PES";

                // Every current line is deducted from stock and turned into an ItemPreventas row.
                // Lines whose code matches no product are still stored, with cost 0 and an empty
                // supplier.
                List<ItemPreventas> lstItemVentas = new List<ItemPreventas>();
                foreach (Models.ItemsVenta item in lstItemsVenta)
                {
                    
                    Lanrevan.ModelsDB.Productos BusProducto = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + SqlLiteral(item.Codigo) + "'");
                    if (BusProducto != null)
                    {
                        if (BusProducto.ControlaStock == "SI")
                        {

                            // Stock never goes below zero. A shortfall sets stock to 0, shows a
                            // notice and continues instead of aborting.
                            if (BusProducto.CantStock >= item.Cantidad)
                            {
                                BusProducto.CantStock = BusProducto.CantStock - item.Cantidad;
                            }
                            else
                            {
                                BusProducto.CantStock = 0;
                                // por el momento damos OK sin Error
                                frmMessageBox fmessage = new frmMessageBox("Atención", "Producto: " + item.Descripcion + " sin stock suficiente, el producto fue llevado a 0 stock", "Info");
                                fmessage.ShowDialog();
                                
                            }
                            await ApiDB.UpdateAsync<Lanrevan.ModelsDB.Productos>("Productos", "Id", BusProducto);
                        }

                        if (BusProducto.Hijos == "SI")
                        {
                            List<Lanrevan.ModelsDB.ProductosHijo> listHijos = await ApiDB.QueryAsync<Lanrevan.ModelsDB.ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = '" + SqlLiteral(BusProducto.IdProducto) + "'");

                            foreach (var itemProdHijo in listHijos)
                            {
                                Lanrevan.ModelsDB.Productos itemHijos = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + SqlLiteral(itemProdHijo.IdProductoHijo) + "'");
                                if (itemHijos != null)
                                {
                                    if (itemHijos.ControlaStock == "SI")
                                    {
                                        // Children are deducted by line quantity times the child
                                        // count per parent. For example, 2 units of a parent with
                                        // 3 of a child need 6, and a child stock below 6 is set to
                                        // 0.
                                        if (itemHijos.CantStock < item.Cantidad * itemProdHijo.Cantidad)
                                        {
                                            
                                            itemHijos.CantStock = 0;
                                            frmMessageBox fmessage = new frmMessageBox("Atención", "Producto: " + itemHijos.Descripcion + " sin stock suficiente, el producto fue llevado a 0 stock", "Info");
                                            fmessage.ShowDialog();
                                        }
                                        else
                                        {
                                            itemHijos.CantStock = itemHijos.CantStock - item.Cantidad * itemProdHijo.Cantidad;
                                        }
                                            
                                        await ApiDB.UpdateAsync<Lanrevan.ModelsDB.Productos>("Productos", "Id", itemHijos);
                                    }
                                }

                            }


                        }



                    }



                    ItemPreventas itemVentas = new ItemPreventas();
                    itemVentas.Fecha = ItemDetalleVenta.Fecha.Date;
                    itemVentas.Descripcion = item.Descripcion;
                    itemVentas.IdPreventas = tmpIdPreventa;
                    itemVentas.IdProducto = item.Codigo;

                    itemVentas.Cantidad = item.Cantidad;

                    // Precio keeps the original price (ImpOrig), while PrecioVenta takes ImpUnit.
                    // For dollar lines, ImpUnit was already converted to pesos above.
                    itemVentas.Precio = item.ImpOrig;
                    itemVentas.Descuento = item.Descuento;
                    itemVentas.Recargo = item.Recargo;
                    itemVentas.PrecioVenta = item.ImpUnit;

                    itemVentas.Total = item.ImpTotal;
                    itemVentas.TipoVenta = item.TipoVenta;
                   

                    if (BusProducto != null)
                    {
                        if (item.Moneda == "DOL")
                        {
                            // Cost is converted to pesos with the same rate and rounding as the
                            // sale price, so margins compare in the same currency.
                            itemVentas.PrecioCompra = Math.Round((BusProducto.PrecioCosto * frmInicio.dblPrecioDolarVenta),2);
                        }
                        else
                        {
                            itemVentas.PrecioCompra = BusProducto.PrecioCosto;
                        }
                    }
                    
                    else itemVentas.PrecioCompra = 0;
                    if (ItemCliente != null) itemVentas.Cliente = ItemCliente.CodCliente;
                    else itemVentas.Cliente = "";
                    if (BusProducto != null) itemVentas.Proveedor = BusProducto.Proveedor;
                    else itemVentas.Proveedor = "";
                    itemVentas.Usuario = tmpVendedor;
                    lstItemVentas.Add(itemVentas);

                }
                
                // The typed lines are copied into a list of object and inserted into ItemPreventas
                // in one InsertAsync call.
                List<object> myItems = new List<object>(lstItemVentas);
                await ApiDB.InsertAsync<object>(
                                        "ItemPreventas",                // Nombre de la tabla explícito
                                        myItems            // Parámetros sin tipo
                                    );



                // Promotions are reloaded so the quantities restored above are included, then each
                // current line's quantity is taken from its matching vigente promotion.
                await CargarProductosPromociones();
                foreach (Models.ItemsVenta item in lstItemsVenta)
                {

                    Lanrevan.ModelsDB.ProductosPromociones BusPromoVigente = lstProductosPromocionesVigentes.Where(x => x.IdProducto == item.Codigo && x.PorcentajeDescuento == item.Descuento).FirstOrDefault();
                    if (BusPromoVigente != null)
                    {
                        if (BusPromoVigente.ControlaCantidad == "SI")
                        {
                            BusPromoVigente.Cantidad = BusPromoVigente.Cantidad - item.Cantidad;
                            await ApiDB.UpdateAsync<Lanrevan.ModelsDB.ProductosPromociones>("ProductosPromociones", "IdProductosPromociones", BusPromoVigente);
                        }
                    }

                }


                
                // Printing happens only after all database writes. A print failure still reaches
                // the catch, even though the pre-sale is already stored.
                await Funciones.Imprimir(lstItemsVenta, ItemDetalleVenta, ItemCliente, ItemCompAfip);

                

            }
            catch (Exception ex)
            {
                // The Numeradores, stock and promotion changes made before the failure stay as
                // written. Only the on-screen lines are rebuilt.
                this.Enabled = true;
                Error = true;
                TipoError = "Error al generar la preventa: " + ex.Message;
                // Dollar lines go back to their dollar prices (rebuilt from ImpOrig), so a second
                // try converts them once.
                AplicarItemsVenta();
            }
            // The form closes only when no error was recorded, so a failed save keeps the lines on
            // screen for another try.
            this.Enabled = true;
            if (!Error)
            {
                Close();
            }
            else
            {
                frmMessageBox fmessage = new frmMessageBox("Error", TipoError, "Error");
                fmessage.ShowDialog();
            }
        }

        /// <summary>
        /// Prints a quote for the current lines without storing a sale, lines, stock or promotion
        /// changes. It still takes a new number from the Remito counter. A customer is optional:
        /// without one, the document is 1 and the name is empty.
        /// </summary>
        private async void btnImpPresupuesto_Click(object sender, EventArgs e)
        {
            double dblTotal=0;
            try
            {
                // Only the total's parse failure returns early. Every later failure is reported by
                // the catch at the end.
                dblTotal = double.Parse(TxtTotal.Text);
            }
            catch (Exception)
            {
                Error = true;
                TipoError = "Error al calcular el total de la venta";
                new frmMessageBox("Error", TipoError, "Error").ShowDialog();
                return;
            }
            try
            {
                Models.DetalleVenta ItemDetalleVenta = new Models.DetalleVenta();
                ItemDetalleVenta.Fecha = DateTime.Now;
                ItemDetalleVenta.Hora = DateTime.Now.ToString("HH:mm:ss");
                ItemDetalleVenta.Total = dblTotal;
                ItemDetalleVenta.Desc = double.Parse(TxtDesc.Text);
                ItemDetalleVenta.Rec = double.Parse(TxtRec.Text);
                ItemDetalleVenta.ImpDesc = double.Parse(ImpDesc1.Text);
                ItemDetalleVenta.ImpRec = double.Parse(ImpRec1.Text);
                ItemDetalleVenta.Redondeo = CheckRedo.Checked;
                ItemDetalleVenta.ImpRedondeo = double.Parse(TxtRedondeo.Text);
                ItemDetalleVenta.Observaciones = strObservaciones;

                Numeradores BusRem = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");


                // This is the same read-increment-write on Remito as the pre-sale, so quotes and
                // pre-sales draw from one number sequence.
                BusRem.Remito = BusRem.Remito + 1;
                await ApiDB.UpdateAsync<Numeradores>("\"Numeradores\"", "\"IdNumeradores\"", BusRem);



                // The printer receives "Presupuesto" as the comprobante type, with point of sale 0
                // and no CAE or QR.
                ItemDetalleVenta.TipoComprobante = "Presupuesto";
                ItemDetalleVenta.PuntoVenta = 0;
                ItemDetalleVenta.NroComprobante = BusRem.Remito;
                ItemDetalleVenta.CAE = "0";
                ItemDetalleVenta.CAEVencimiento = "";
                ItemDetalleVenta.strQR = "";

                string strCuit = frmLogin.itemParametrosFiscales.Cuit;
                strCuit = strCuit.Replace("-", "");
                long lCuit = long.Parse(strCuit);
                int iPtoVta = int.Parse(frmLogin.itemParametrosFiscales.PuntoVenta);
                int CompTipo = 0;
                int DocTipo = 0;
                int CondicionIVAReceptor = 0;
                // Same 21% split as the pre-sale. For example, 242 gives 200.00 net and 42.00 VAT.
                double neto = dblTotal/1.21;

                neto = Math.Round(neto, 2);
                double iva = dblTotal - neto;
                iva = Math.Round(iva, 2);
                long longDoc = 1;
                string NombreCliente = "";
                if (ItemCliente != null)
                {
                    string strDoc = ItemCliente.Documento;
                    strDoc = strDoc.Replace("-", "");

                    NombreCliente = ItemCliente.DescCliente;

                    try
                    {
                        longDoc = long.Parse(strDoc);
                    }
                    catch (Exception)
                    {
                        longDoc = 1;
                    }
                }

                Lanrevan.ModelsDB.CompAfip ItemCompAfip = new Lanrevan.ModelsDB.CompAfip();
                // There is no stored sale to point to, so IdVenta is fixed at 1.
                ItemCompAfip.IdVenta = 1;
                ItemCompAfip.Fecha = ItemDetalleVenta.Fecha.Date;
                ItemCompAfip.Cuit = lCuit.ToString();
                ItemCompAfip.TipoComp = CompTipo.ToString(); ;
                ItemCompAfip.Neto = neto;
                ItemCompAfip.Iva = iva;
                ItemCompAfip.Total = dblTotal;
                ItemCompAfip.CAE = ItemDetalleVenta.CAE;
                ItemCompAfip.VencCAE = ItemDetalleVenta.CAEVencimiento;
                ItemCompAfip.StrQR = ItemDetalleVenta.strQR;
                ItemCompAfip.PuntoVta = ItemDetalleVenta.PuntoVenta.ToString();
                ItemCompAfip.NumeroComp = ItemDetalleVenta.NroComprobante.ToString();
                ItemCompAfip.TipoDoc = DocTipo.ToString();
                ItemCompAfip.NumDoc = longDoc.ToString(); ;
                ItemCompAfip.ApellidoyNombre = NombreCliente;
                ItemCompAfip.CondicionIVAReceptor = CondicionIVAReceptor.ToString();
                ItemCompAfip.Moneda = "PES";

                // Dollar prices are printed in pesos at the sale rate, as the sale and the pre-sale do, but on a
                // copy: the screen keeps its list as it is, and a later sale converts it once.
                List<Models.ItemsVenta> lstImprimir = JsonConvert.DeserializeObject<List<Models.ItemsVenta>>(JsonConvert.SerializeObject(lstItemsVenta));
                // Only the copy's dollar lines are converted to pesos, rounded to cents. The
                // form's lstItemsVenta keeps its dollar prices.
                foreach (Models.ItemsVenta ItemVta in lstImprimir)
                {
                    if (ItemVta.Moneda == "DOL")
                    {
                        ItemVta.ImpUnit = Math.Round(ItemVta.ImpUnit * frmInicio.dblPrecioDolarVenta, 2);
                    }
                }
                await Funciones.Imprimir(lstImprimir, ItemDetalleVenta, ItemCliente, ItemCompAfip);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing counters row, a bad CUIT or a print error, is
                // only reported. The Remito counter may already have advanced.
                new frmMessageBox("Error", "Error al generar el presupuesto: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Standard form cleanup. The container holding designer-created components is disposed
        /// only on an explicit dispose, then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
