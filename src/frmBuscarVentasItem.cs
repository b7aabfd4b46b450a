using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// One sale with its items and payments; it can be reprinted and, when opened with anular
    /// true, annulled. An annulled sale is deleted with its items, payments and promotion rows (as
    /// an annulled preventa is), its stock and promotion quotas come back, and the money it moved
    /// is reversed by counter entries: an Egreso in the open Caja for each Ingreso of the sale and
    /// an Ingreso in the client's account for each Egreso. A fiscal sale first gets its credit
    /// note from AFIP, kept in CompAfip beside the invoice (both with the sale's IdVenta).
    /// </summary>
    public partial class frmBuscarVentasItem : Form
    {
        private readonly int idVenta;
        private Ventas itemVenta;
        private List<ItemVentas> lstItems = new List<ItemVentas>();
        private Clientes itemCliente;
        private CompAfip itemCompAfip;

        public frmBuscarVentasItem(int idVenta, bool anular)
        {
            InitializeComponent();
            this.idVenta = idVenta;
            btnAnular.Visible = anular;
            Text = "Venta " + idVenta;
        }

        private async void frmBuscarVentasItem_Load(object sender, EventArgs e)
        {
            try
            {
                var id = new { Id = (long)idVenta };
                itemVenta = await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", id);
                if (itemVenta == null)
                {
                    new frmMessageBox("Atención", "La venta " + idVenta + " no existe o fue anulada", "Info").ShowDialog();
                    Close();
                    return;
                }
                lstItems = await ApiDB.QueryAsync<ItemVentas>("Select * from \"ItemVentas\" where \"IdVenta\" = @Id order by \"Id\"", id);
                List<PagoVentas> lstPagos = await ApiDB.QueryAsync<PagoVentas>("Select * from \"PagoVentas\" where \"IdVenta\" = @Id order by \"Id\"", id);
                if ((itemVenta.Cliente ?? "") != "")
                    itemCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = @Cod", new { Cod = itemVenta.Cliente });

                // NumeroFactura is the point of sale, a dash and the number, e.g. "0-57".
                string[] numero = itemVenta.NumeroFactura.Split('-');
                if (itemVenta.TipoFactura == "Fiscal")
                    itemCompAfip = await ApiDB.QueryFirstOrDefaultAsync<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id order by \"Id\" LIMIT 1", id);
                else
                    itemCompAfip = new CompAfip { IdVenta = itemVenta.IdVenta, Fecha = itemVenta.Fecha, Cuit = frmLogin.itemParametrosFiscales.Cuit.Replace("-", ""),
                        TipoComp = itemVenta.CodigoFactura, PuntoVta = numero[0], NumeroComp = numero[1], CAE = "", VencCAE = "", StrQR = "" };

                txtComprobante.Text = itemVenta.TipoFactura + " " + itemVenta.NumeroFactura + (itemVenta.TipoFactura == "Fiscal" ? " (Cod. " + itemVenta.CodigoFactura + ") CAE " + itemCompAfip?.CAE : "");
                txtFecha.Text = itemVenta.Fecha.ToString("dd/MM/yyyy") + " " + itemVenta.Hora;
                txtCliente.Text = itemCliente != null ? itemCliente.CodCliente + " - " + itemCliente.DescCliente : "Cliente General";
                txtUsuario.Text = itemVenta.Usuario + " (" + itemVenta.TipoVenta + ")";
                txtSubTotal.Text = string.Format("$ {0:N}", itemVenta.SubTotal);
                txtAjustes.Text = string.Format("Desc. {0} % $ {1:N} / Rec. {2} % $ {3:N} / Redondeo $ {4:N}", itemVenta.Descuento, itemVenta.ImporteDescuento, itemVenta.Recargo, itemVenta.ImporteRecargo, itemVenta.Redondeo);
                txtTotal.Text = string.Format("$ {0:N}", itemVenta.Total);
                txtObservaciones.Text = itemVenta.Observaciones;

                // Columns follow the property order of ItemVentas and PagoVentas.
                dgvItems.DataSource = lstItems;
                foreach (int i in new[] { 0, 1, 2, 11, 12, 13, 14, 15 })
                    dgvItems.Columns[i].Visible = false;
                foreach (int i in new[] { 6, 9, 10 })
                    dgvItems.Columns[i].DefaultCellStyle.Format = "c";
                dgvItems.AutoResizeColumns();
                dgvPagos.DataSource = lstPagos;
                foreach (int i in new[] { 0, 1, 2 })
                    dgvPagos.Columns[i].Visible = false;
                dgvPagos.Columns[4].DefaultCellStyle.Format = "c";
                dgvPagos.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar la venta: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnReImprimir_Click(object sender, EventArgs e)
        {
            await Funciones.ReImprimir(lstItems, itemVenta, itemCliente, itemCompAfip);
        }

        /// <summary>
        /// The order is: confirm, read the sale again (gone means annulled already), ask AFIP for the
        /// credit note of a fiscal sale and store it, delete the sale, return stock and quotas,
        /// reverse its money, delete its rows, then print the credit note. Each write is saved on
        /// its own, so a failure part-way keeps the earlier changes and only shows the error.
        /// </summary>
        private async void btnAnular_Click(object sender, EventArgs e)
        {
            try
            {
                if (new frmMessageBox("Anular Venta", "Esta seguro que quiere anular esta Venta? Esta acción no se puede deshacer", "Pregunta").ShowDialog() != DialogResult.Yes)
                    return;
                var id = new { Id = (long)idVenta };
                Ventas venta = await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", id);
                if (venta == null)
                {
                    new frmMessageBox("Error", "La venta " + idVenta + " ya fue anulada", "Error").ShowDialog();
                    return;
                }

                CompAfip itemNC = null;
                if (venta.TipoFactura == "Fiscal")
                {
                    // The credit note of each letter: 3 for A (1), 8 for B (6), 13 for C (11).
                    CompAfip fac = itemCompAfip;
                    int tipoNC = fac.TipoComp == "1" ? 3 : fac.TipoComp == "6" ? 8 : 13;
                    long cuit = long.Parse(fac.Cuit), doc = long.Parse(fac.NumDoc);
                    int pto = int.Parse(fac.PuntoVta), docTipo = int.Parse(fac.TipoDoc);
                    ResultadoAFIP respuesta = await FactHomologacion.Facturar(frmLogin.itemParametrosFiscales.TipoRegimen, cuit, pto, tipoNC, docTipo, doc, fac.Neto, fac.Iva, fac.Total,
                        int.Parse(fac.TipoComp), long.Parse(fac.NumeroComp), int.Parse(fac.CondicionIVAReceptor));
                    if (respuesta == null)
                    {
                        new frmMessageBox("Error", "Error al generar la Nota de Crédito con AFIP", "Error").ShowDialog();
                        return;
                    }
                    itemNC = new CompAfip { IdVenta = venta.IdVenta, Fecha = DateTime.Now.Date, Cuit = fac.Cuit, TipoComp = tipoNC.ToString(), PuntoVta = fac.PuntoVta,
                        NumeroComp = respuesta.CbteNumero.ToString(), Neto = fac.Neto, Iva = fac.Iva, Total = fac.Total, CAE = respuesta.CAE, VencCAE = respuesta.CAEFchVto,
                        StrQR = Funciones.GenerarStrQr(DateTime.Now, cuit, pto, tipoNC, respuesta.CbteNumero, fac.Total, respuesta.CAE, docTipo, doc),
                        TipoDoc = fac.TipoDoc, NumDoc = fac.NumDoc, ApellidoyNombre = fac.ApellidoyNombre, CondicionIVAReceptor = fac.CondicionIVAReceptor, Moneda = "PES" };
                    await ApiDB.InsertAsync("CompAfip", itemNC);
                }
                await ApiDB.DeleteAsync("Ventas", "IdVenta", venta.IdVenta);

                await DevolverStock(await ApiDB.QueryAsync<ItemVentas>("Select * from \"ItemVentas\" where \"IdVenta\" = @Id", id));
                await DevolverPromociones(await ApiDB.QueryAsync<ItemPromociones>("Select * from \"ItemPromociones\" where \"IdVenta\" = @Id", id));
                await RevertirCaja(venta.IdVenta);
                await RevertirCtaCte(venta.IdVenta);
                await ApiDB.DeleteAsync("ItemVentas", "IdVenta", venta.IdVenta);
                await ApiDB.DeleteAsync("PagoVentas", "IdVenta", venta.IdVenta);
                await ApiDB.DeleteAsync("ItemPromociones", "IdVenta", venta.IdVenta);

                if (itemNC != null)
                {
                    venta.Fecha = DateTime.Now;
                    venta.Hora = DateTime.Now.ToString("HH:mm:ss");
                    venta.NumeroFactura = itemNC.PuntoVta + "-" + itemNC.NumeroComp;
                    await Funciones.ReImprimir(lstItems, venta, itemCliente, itemNC);
                }
                new frmMessageBox("Anular Venta", "La venta se anuló correctamente", "Info").ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Ocurrió un error al anular la venta: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// As frmPreventas' annulment: each item's quantity goes back to a product that controls
        /// stock, and quantity × component quantity to each component that does.
        /// </summary>
        private static async Task DevolverStock(List<ItemVentas> items)
        {
            foreach (ItemVentas item in items)
            {
                var producto = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @Cod", new { Cod = item.IdProducto });
                if (producto == null)
                    continue;
                if (producto.ControlaStock == "SI")
                {
                    producto.CantStock = producto.CantStock + item.Cantidad;
                    await ApiDB.UpdateAsync("Productos", "Id", producto);
                }
                if (producto.Hijos == "SI")
                {
                    var lstHijos = await ApiDB.QueryAsync<ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = @Cod", new { Cod = producto.IdProducto });
                    foreach (ProductosHijo hijo in lstHijos)
                    {
                        var componente = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @Cod", new { Cod = hijo.IdProductoHijo });
                        if (componente != null && componente.ControlaStock == "SI")
                        {
                            componente.CantStock = componente.CantStock + (item.Cantidad * hijo.Cantidad);
                            await ApiDB.UpdateAsync("Productos", "Id", componente);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sale recorded an ItemPromociones row for each line that took a promotion's quota;
        /// the quota it took comes back.
        /// </summary>
        private static async Task DevolverPromociones(List<ItemPromociones> items)
        {
            foreach (ItemPromociones item in items)
            {
                var promocion = await ApiDB.QueryFirstOrDefaultAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = @Nombre and \"IdProducto\" = @Cod and \"PorcentajeDescuento\" = @Desc",
                    new { Nombre = item.NombrePromocion, Cod = item.IdProducto, Desc = item.Descuento });
                if (promocion != null && promocion.ControlaCantidad == "SI")
                {
                    promocion.Cantidad += item.Cantidad;
                    await ApiDB.UpdateAsync("ProductosPromociones", "IdProductosPromociones", promocion);
                }
            }
        }

        /// <summary>
        /// An Egreso in the open Caja (Cierre "NO") for each Ingreso the sale wrote, whether or not
        /// that Caja was closed since: the money leaves on the day of the annulment.
        /// </summary>
        private static async Task RevertirCaja(long idVenta)
        {
            var lstCaja = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id and \"Ingreso\" > 0", new { Id = idVenta });
            foreach (CajaDetalle item in lstCaja)
            {
                await ApiDB.InsertAsync("CajaDetalle", new CajaDetalle { IdVenta = idVenta, Fecha = DateTime.Now.Date, Hora = DateTime.Now.ToString("HH:mm:ss"), Descripcion = "Anulación de Venta",
                    TipoCaja = item.TipoCaja, Ingreso = 0, Egreso = item.Ingreso, Cierre = "NO", Usuario = frmLogin.itemUsuario.Usuario });
            }
        }

        /// <summary>
        /// An Ingreso in the client's account for the sale's Egreso, then the balance rebuilt from
        /// every row as the sale screen does (Ingreso adds, anything else subtracts).
        /// </summary>
        private static async Task RevertirCtaCte(long idVenta)
        {
            var lstCuenta = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdVenta\" = @Id and \"Tipo\" = 'Egreso'", new { Id = idVenta });
            foreach (ClientesCtaCte item in lstCuenta)
            {
                await ApiDB.InsertAsync("ClientesCtaCte", new ClientesCtaCte { IdVenta = idVenta, Fecha = DateTime.Now.Date, Hora = DateTime.Now.ToString("HH:mm:ss"), Descripcion = "Anulación de Venta",
                    Tipo = "Ingreso", Importe = item.Importe, IdClientes = item.IdClientes, Usuario = frmLogin.itemUsuario.Usuario });
            }
            foreach (int idCliente in lstCuenta.Select(x => x.IdClientes).Distinct())
            {
                var lstSaldo = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdClientes\" = @Id", new { Id = idCliente });
                var cliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @Id", new { Id = idCliente });
                if (cliente != null)
                {
                    cliente.Saldo = lstSaldo.Sum(x => x.Tipo == "Ingreso" ? x.Importe : -x.Importe);
                    await ApiDB.UpdateAsync("Clientes", "IdClientes", cliente);
                }
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
