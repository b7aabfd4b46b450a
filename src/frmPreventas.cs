/*
 * Lists preventas from the VistaPreventa view, filtered by date range, estado and client code, and
 * opens one in the gbPreventa panel to show its detail, client and items. The open preventa's id
 * is kept in intIdVenta, which CargarVenta sets. The reprint, annul, state-change and
 * load-into-sale handlers each read the preventa and its items again by that id, so they act on
 * whatever was last opened. Annulling returns item quantities to product stock, to component
 * products and to matching promotion counters, then deletes the preventa and its items. Both the
 * load and the search refill the grid and then call FormatoDGV, which depends on fixed column
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmPreventas : System.Windows.Forms.Form
    {
        /// <summary>
        /// Id of the last preventa that CargarVenta found; it stays 0 until a row has been opened,
        /// and a failed lookup leaves it unchanged.
        /// </summary>
        private int intIdVenta;
        public frmPreventas()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The first listing is unfiltered, even though the date pickers are then set to a default
        /// range of one year ago to now; the filters only take effect when Buscar runs.
        /// </summary>
        private async void frmPreventas_Load(object sender, EventArgs e)
        {
            dtDesde.CustomFormat = "dd/MM/yyyy";
            dtHasta.CustomFormat = "dd/MM/yyyy";

            string strSQL = "Select * from \"VistaPreventa\"";
            //Mostramos el listado
            var BusPreventas = await ApiDB.QueryAsync<VistaPreventa>(strSQL);
            DataGridView1.DataSource = BusPreventas.ToList();
            FormatoDGV();

            dtDesde.Value = DateTime.Now.AddYears(-1);
            dtHasta.Value = DateTime.Now;

            cbEstado.Text = "TODOS";
        }

        /// <summary>
        /// The column indexes assume the property order of VistaPreventa, so they must change if
        /// that type's columns change. It is called after every DataSource assignment because the
        /// grid regenerates its columns and loses the formats.
        /// </summary>
        private void FormatoDGV()
        {
            // "c" formats these columns as currency using the current culture.
            DataGridView1.Columns[4].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[7].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[8].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[9].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[10].DefaultCellStyle.Format = "c";

            // Column 0 is hidden but still holds the preventa id that
            // DataGridView1_CellDoubleClick reads through Cells[0].
            DataGridView1.Columns[0].Visible = false;


            DataGridView1.AutoResizeColumns();
        }

        /// <summary>
        /// Both date bounds are inclusive and written as yyyy-MM-dd strings. Only the date part of
        /// each picker is used.
        /// </summary>
        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            //Busqueda general
            string strSQL = "Select * from \"VistaPreventa\" where \"Fecha\" >= '" + dtDesde.Value.ToString("yyyy-MM-dd") + "' and \"Fecha\" <= '" + dtHasta.Value.ToString("yyyy-MM-dd") + "'";

            if (cbEstado.Text != "TODOS")
            {
                strSQL = strSQL + " and \"Estado\" = '" + cbEstado.Text.Replace("'", "''") + "'";
            }
            // txtCliente is disabled and only filled by btnBuscarCliente_Click, so an empty box
            // means no client filter.
            if (txtCliente.Text != "")
            {
                strSQL = strSQL + " and \"Cliente\" = '" + txtCliente.Text.Replace("'", "''") + "'";
            }

            //Mostramos el listado
            var BusPreventas = await ApiDB.QueryAsync<VistaPreventa>(strSQL);
            DataGridView1.DataSource = BusPreventas.ToList();
            FormatoDGV();
        }

        /// <summary>
        /// Only hides the detail panel; intIdVenta keeps the id of the last preventa opened.
        /// </summary>
        private void btnCerrarContenedor_Click(object sender, EventArgs e)
        {
            gbPreventa.Visible = false;
        }

        private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so a double-click there does nothing.
            if (e.RowIndex < 0)
                return;

            string strIdVenta = DataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            int intIdV;
            try
            {
                // If the hidden id cell does not parse as an integer, the double-click is ignored
                // and the panel stays hidden.
                intIdV = int.Parse(strIdVenta);
            }
            catch (Exception)
            {
                return;
            }

            // CargarVenta is async void and is not awaited, so the panel is shown and the search
            // below starts before the detail fields are filled.
            CargarVenta(intIdV);
            gbPreventa.Visible = true;
            gbPreventa.Location = new Point(12, 8);

            // Runs the current filters again, so the list behind the panel is refreshed.
            btnBuscar.PerformClick();
        }

        /// <summary>
        /// Fills the panel in three steps: the preventa header, the client record found by its
        /// CodCliente, and the items grid. If no preventa has this id, it returns before changing
        /// anything.
        /// </summary>
        private async void CargarVenta(int intIdV)
        {
            var busItemVenta = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + intIdV.ToString());
            if ((busItemVenta == null)) return;

            // Set only after the preventa is found, so every later handler uses an id that existed
            // when it was loaded.
            intIdVenta = intIdV;

            tbFecha.Text = busItemVenta.Fecha.Date.ToString("dd/MM/yyyy");
            tbHora.Text = busItemVenta.Hora;
            tbSubtotal.Text = "$ " + string.Format("{0:N}", busItemVenta.SubTotal);
            // Descuento and Recargo are shown as percentages; for example 10 becomes "10.00 %" in
            // an en-US culture. The amount fields are shown with a "$ " prefix instead.
            tbDescuento.Text = string.Format("{0:N}", busItemVenta.Descuento) + " %";
            tbRecargo.Text = string.Format("{0:N}", busItemVenta.Recargo) + " %";
            tbImporteDescuento.Text = "$ " + string.Format("{0:N}", busItemVenta.ImporteDescuento);
            tbImporteRecargo.Text = "$ " + string.Format("{0:N}", busItemVenta.ImporteRecargo);
            tbTotal.Text = "$ " + string.Format("{0:N}", busItemVenta.Total);
            tbObservaciones.Text = busItemVenta.Observaciones;
            tbTipoVenta.Text = busItemVenta.TipoVenta;
            tbCliente.Text = busItemVenta.Cliente;
            tbUsuario.Text = busItemVenta.Usuario;
            tbIdVenta.Text = busItemVenta.IdPreventas.ToString();
            tbEstado.Text = busItemVenta.Estado;

            // A preventa that is already PREPARADO cannot be moved to that state again, so the
            // button is disabled; any other estado enables it.
            if (busItemVenta.Estado == "PREPARADO")
            {
                btnCambiarEstado.Enabled = false;
            }
            else
            {
                btnCambiarEstado.Enabled = true;
            }

            //Buscamos el cliente            
            var itemCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = '" + (busItemVenta.Cliente ?? "").Replace("'", "''") + "'");
            // If no client matches, the client boxes are emptied, so none of the previous
            // preventa's client stays in them.
            if ((itemCliente != null))
            {
                tbCodCliente.Text = itemCliente.CodCliente;
                tbDescCliente.Text = itemCliente.DescCliente;
                tbFacturacion.Text = itemCliente.Facturacion;
                tbTipoCliente.Text = itemCliente.TipoCliente;
            }
            else
            {
                tbCodCliente.Text = "";
                tbDescCliente.Text = "";
                tbFacturacion.Text = "";
                tbTipoCliente.Text = "";
            }

            //Cargamos la cuadricula de los Items
            var busItemsVenta = await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = " + intIdVenta.ToString());
            dgvItemsVenta.DataSource = busItemsVenta.ToList();
            // The hidden columns and the currency columns are chosen by position, which assumes
            // the property order of ItemPreventas.
            dgvItemsVenta.Columns[0].Visible = false;
            dgvItemsVenta.Columns[1].Visible = false;
            dgvItemsVenta.Columns[2].Visible = false;
            dgvItemsVenta.Columns[12].Visible = false;
            dgvItemsVenta.Columns[13].Visible = false;
            dgvItemsVenta.Columns[15].Visible = false;
            dgvItemsVenta.Columns[6].DefaultCellStyle.Format = "c";
            dgvItemsVenta.Columns[9].DefaultCellStyle.Format = "c";
            dgvItemsVenta.Columns[10].DefaultCellStyle.Format = "c";
            dgvItemsVenta.AutoResizeColumns();
        }

        /// <summary>
        /// Rebuilds a Ventas object and its ItemVentas from the stored preventa and passes them to
        /// Funciones.ReImprimir. The CAE fields are left empty, and the values TipoFactura "Manual"
        /// and CodigoFactura "0" are fixed in the code.
        /// </summary>
        private async void btnReImprimir_Click(object sender, EventArgs e)
        {
            var busItemPreventas = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + intIdVenta.ToString());
            var busItemsPreventas = await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = " + intIdVenta.ToString());

            //Busco el cliente asociado a la venta
            Clientes BusCliente = new Clientes();
            // An empty Cliente passes a null client to the reprint. Otherwise the lookup result is
            // passed as returned, and it may also be null when no row matches.
            if (busItemPreventas.Cliente != "")
            {
                BusCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = '" + (busItemPreventas.Cliente ?? "").Replace("'", "''") + "'");
            }
            else
            {
                BusCliente = null;
            }

            //cargo los datos del CAE
            CompAfip BusCompAfip = new CompAfip();


            // NumeroFactura is split on '-' into point of sale and number; for example
            // "0001-00000123" gives PuntoVta "0001" and NumeroComp "00000123".
            string[] splComp = busItemPreventas.NumeroFactura.Split('-');

            // The CUIT comes from the fiscal parameters loaded in frmLogin, with its hyphens
            // removed before it goes into the comprobante data.
            string strCuit = frmLogin.itemParametrosFiscales.Cuit;
            strCuit = strCuit.Replace("-", "");

            BusCompAfip.Fecha = busItemPreventas.Fecha;
            BusCompAfip.Cuit = strCuit;
            BusCompAfip.PuntoVta = splComp[0];
            BusCompAfip.NumeroComp = splComp[1];
            BusCompAfip.CAE = "";
            BusCompAfip.VencCAE = "";
            BusCompAfip.StrQR = "";

            //Creo un objeto de tipo Venta
            var busItemVenta = new Ventas()
            {
                IdVenta = busItemPreventas.IdPreventas,
                Fecha = busItemPreventas.Fecha,
                Hora = busItemPreventas.Hora,
                SubTotal = busItemPreventas.SubTotal,
                Descuento = busItemPreventas.Descuento,
                Recargo = busItemPreventas.Recargo,
                ImporteDescuento = busItemPreventas.ImporteDescuento,
                ImporteRecargo = busItemPreventas.ImporteRecargo,
                Redondeo = busItemPreventas.Redondeo,
                Total = busItemPreventas.Total,
                Moneda = busItemPreventas.Moneda,
                TipoFactura = "Manual",
                CodigoFactura = "0",
                NumeroFactura = busItemPreventas.NumeroFactura,
                Observaciones = busItemPreventas.Observaciones,
                TipoVenta = busItemPreventas.TipoVenta,
                Cliente = busItemPreventas.Cliente,
                Usuario = busItemPreventas.Usuario
            };


            //Armo los items de venta a partir de los items de la preventa
            var busItemsVenta = busItemsPreventas.Select(x => new ItemVentas()
            {
                Id = x.Id,
                IdVenta = x.IdPreventas,
                Fecha = x.Fecha,
                IdProducto = x.IdProducto,
                Descripcion = x.Descripcion,
                Cantidad = x.Cantidad,
                Precio = x.Precio,
                Descuento = x.Descuento,
                Recargo = x.Recargo,
                PrecioVenta = x.PrecioVenta,
                Total = x.Total,
                TipoVenta = x.TipoVenta,
                Cliente = x.Cliente,
                PrecioCompra = x.PrecioCompra,
                Proveedor = x.Proveedor,
                Usuario = x.Usuario
            }).ToList();

            Funciones.ReImprimir(busItemsVenta, busItemVenta, BusCliente, BusCompAfip);
        }

        /// <summary>
        /// Asks for confirmation, then reverses the stock and promotion effects of each item before
        /// deleting the preventa. On success it closes the form. Any exception is shown in a
        /// message box and the form stays open.
        /// </summary>
        private async void btnAnular_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = new frmMessageBox("Anular Preventa", "Esta seguro que quiere anular esta Preventa? Esta acción no se puede deshacer", "Pregunta").ShowDialog();
                if (dialogResult != DialogResult.Yes)
                    return;

                //Recupero la preventa y sus items
                var ItemVenta = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + intIdVenta.ToString());
                var lstItemsVenta = await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = " + intIdVenta.ToString());

                //Primero busco la venta para confirmar que llego
                try
                {
                    // Reading Total checks that the preventa was found; if it is null, the
                    // exception is caught and the method returns without touching stock.
                    double dblTotal = ItemVenta.Total;
                }
                catch (Exception)
                {
                    return;
                }


                //Al borrar la venta se devuelve al Stock de los productos
                foreach (ItemPreventas item in lstItemsVenta)
                {
                    //Primero busco el producto en la tabla de productos
                    var BusProducto = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + item.IdProducto + "'");
                    if (BusProducto != null)
                    {
                        // Only products whose ControlaStock is "SI" get their quantity back.
                        if (BusProducto.ControlaStock == "SI")
                        {
                            BusProducto.CantStock = BusProducto.CantStock + item.Cantidad;
                            await ApiDB.UpdateAsync("\"Productos\"", "\"Id\"", BusProducto);
                        }

                        // A product with Hijos "SI" also returns stock to each component product,
                        // whether or not the parent itself controls stock.
                        if (BusProducto.Hijos == "SI")
                        {
                            //Es producto elaborado, busco los hijos asociados para devolver el stock de cada uno
                            var listHijos = await ApiDB.QueryAsync<ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = '" + BusProducto.IdProducto + "'");
                            foreach (ProductosHijo itemProdHijo in listHijos)
                            {
                                var itemHijos = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + itemProdHijo.IdProductoHijo + "'");
                                if ((itemHijos != null))
                                {
                                    if (itemHijos.ControlaStock == "SI")
                                    {
                                        // The quantity returned is the item quantity times the
                                        // component quantity; for example, 3 units of a product
                                        // with a component of Cantidad 2 add 6 to that component's
                                        // stock.
                                        itemHijos.CantStock = itemHijos.CantStock + (item.Cantidad * itemProdHijo.Cantidad);
                                        await ApiDB.UpdateAsync("\"Productos\"", "\"Id\"", itemHijos);
                                    }
                                }
                            }
                        }
                    }
                }

                // Busco las promociones vigentes para ver si corresponde sumar al stock de productos promocionados
                var lstProductosPromocionesVigentes = new List<ProductosPromociones>();
                // A promotion counts when it is active, started on or before the preventa's date
                // and has not yet ended by today.
                var lstListaPromociones = await ApiDB.QueryAsync<ListaPromociones>("Select * from \"ListaPromociones\" where \"FechaDesde\" <= '" + ItemVenta.Fecha.ToString("yyyy-MM-dd") + "' and \"FechaHasta\" >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' and \"Activa\" = 'SI'");
                foreach (ListaPromociones item in lstListaPromociones)
                {
                    var lstProductosPromocion = await ApiDB.QueryAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = '" + item.NombrePromocion + "'");
                    if (lstProductosPromocion.Count > 0)
                    {
                        lstProductosPromocionesVigentes.AddRange(lstProductosPromocion);
                    }
                }

                //Orden descendete de las promociones vigentes por porcentaje de descuento
                lstProductosPromocionesVigentes = lstProductosPromocionesVigentes.OrderByDescending(x => x.PorcentajeDescuento).ToList();

                //Actualizo la cantidad sumando en las promociones vigentes
                foreach (ItemPreventas item in lstItemsVenta)
                {
                    // An item matches a promotion entry for the same product whose
                    // PorcentajeDescuento equals the item's Descuento. The first match in
                    // descending-discount order is used.
                    var BusPromoVigente = lstProductosPromocionesVigentes.Where(x => x.IdProducto == item.IdProducto && x.PorcentajeDescuento == item.Descuento).FirstOrDefault();
                    if (BusPromoVigente != null)
                    {
                        // Only promotion entries with ControlaCantidad "SI" get the item quantity
                        // added back to their Cantidad.
                        if (BusPromoVigente.ControlaCantidad == "SI")
                        {
                            BusPromoVigente.Cantidad = BusPromoVigente.Cantidad + item.Cantidad;
                            await ApiDB.UpdateAsync("ProductosPromociones", "IdProductosPromociones", BusPromoVigente);
                        }
                    }
                }

                //Elimino la venta por haberse anulado
                await ApiDB.DeleteAsync("\"Preventas\"", "\"IdPreventas\"", ItemVenta.IdPreventas);
                // The items are deleted by the same IdPreventas as their header, after the header
                // row itself.
                await ApiDB.DeleteAsync("\"ItemPreventas\"", "\"IdPreventas\"", ItemVenta.IdPreventas);

                new frmMessageBox("Eliminar", "La Preventa se eliminado correctamente", "Info").ShowDialog();
                Close();

            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Ocurrió un error al anular la preventa: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Copies the whole list grid to the clipboard through Funciones.
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(DataGridView1);
        }

        /// <summary>
        /// Exports the list grid to an XLS file through Funciones; "Preventas" is passed as the
        /// name argument.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            Funciones.ExportarDataGridViewXLS(DataGridView1, "Preventas");
        }

        private void btnBuscarCliente_Click(object sender, EventArgs e)
        {
            // The selection is returned through a static field, so it is cleared first; otherwise
            // a client picked in an earlier search would be reused.
            frmClientes.itemCliente = null;
            frmClientes frmBusCliente = new frmClientes(true, "");
            frmBusCliente.ShowDialog();

            // A null value after the modal dialog closes means nothing was picked, so the client
            // filter is cleared.
            if (frmClientes.itemCliente != null)
            {
                txtCliente.Text = frmClientes.itemCliente.CodCliente;
            }
            else
            {
                txtCliente.Text = "";
            }
        }

        /// <summary>
        /// After confirmation, reads the preventa again, sets its Estado to PREPARADO and saves it.
        /// It then reloads the panel, which disables the button through CargarVenta.
        /// </summary>
        private async void btnCambiarEstado_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = new frmMessageBox("Cambiar Estado", "Esta seguro que quiere cambiar el estado a PREPARADO de esta Preventa? Esta acción no se puede deshacer", "Pregunta").ShowDialog();
            if (dialogResult != DialogResult.Yes)
                return;

            var ItemVenta = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + intIdVenta.ToString());
            ItemVenta.Estado = "PREPARADO";
            await ApiDB.UpdateAsync("\"Preventas\"", "\"IdPreventas\"", ItemVenta);

            CargarVenta(intIdVenta);
        }

        /// <summary>
        /// Passes the stored preventa and its items to a new frmVentas, which opens without
        /// blocking. This form then closes.
        /// </summary>
        private async void btnCargarVenta_Click(object sender, EventArgs e)
        {
            //recupero la venta de la base de datos
            var busItemVenta = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + intIdVenta.ToString());
            //recupero los items de venta de la base de datos
            var busItemsVenta = await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = " + intIdVenta.ToString());

            //abro el formulario de ventas
            frmVentas frmvtanuevo = new frmVentas(busItemVenta, busItemsVenta);
            frmvtanuevo.Show();

            // Closing does not close frmVentas, because it was opened with Show and not as a child
            // of this form.
            Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
