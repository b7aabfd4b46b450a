using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Buscar Ventas with its annulment (J15) and the sales reports (J16-J18), on sales made on the
    /// sale screen with VentasTests' helpers.
    /// </summary>
    public class BuscarVentasTests
    {
        private static readonly string prefijo = "B" + DateTime.Now.ToString("HHmmss");
        private static int contador;

        private static T V<T>(string metodo, params object[] args)
        {
            return (T)typeof(VentasTests).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        private static Task<Productos> NuevoProducto(double precio, double stock) => V<Task<Productos>>("NuevoProducto", precio, stock, "SI", "NO");
        private static Task<Clientes> NuevoCliente(string facturacion = "Consumidor Final", string documento = "20123456789") => V<Task<Clientes>>("NuevoCliente", facturacion, documento);
        private static Task Pulsar(Button boton)
        {
            UI.Publicar(() => boton.PerformClick());
            return Hecho();
        }

        /// <summary>
        /// Lets queued clicks start, then waits for their handlers; the forms here are modal.
        /// </summary>
        private static async Task Hecho()
        {
            await Task.Delay(50);
            await UI.Terminar();
        }
        private static Task<T> Query<T>(string sql, long id) => ApiDB.QueryFirstOrDefaultAsync<T>(sql, new { Id = id });

        private static async Task<string> NuevoUsuario()
        {
            string usuario = prefijo + "U" + (++contador);
            await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = usuario, Password = "x", Perfil = "Administrador" });
            return usuario;
        }

        /// <summary>
        /// One sale on the sale screen by the given seller: the products scanned, an optional
        /// current-account part, the rest in cash. Returns its IdVenta.
        /// </summary>
        private static async Task<long> Vender(string vendedor, bool fiscal, Clientes cliente, double ctaCte, params Productos[] productos)
        {
            var frm = await V<Task<frmVentas>>("AbrirVenta");
            if (cliente != null)
                await V<Task>("ElegirCliente", frm, cliente);
            foreach (var p in productos)
                await V<Task>("Escanear", frm, p);
            frm.Vendedor.Text = vendedor;
            await V<Task>("AbrirPago", frm);
            frm.RFiscal.Checked = fiscal;
            frm.RManual.Checked = !fiscal;
            if (ctaCte > 0)
            {
                frm.btnCuentaCorriente.PerformClick();
                frm.txtImporteCtaCte.Text = ctaCte.ToString();
                frm.btnIngresarCtaCte.PerformClick();
            }
            V<object>("Escribir", frm.TxtEfect, (double.Parse(frm.PTotal.Text) - ctaCte).ToString());
            await Pulsar(frm.btnPagar);
            Assert.True(frm.lstItemsVenta.Count == 0, string.Join(" | ", UI.Mensajes) + " resto " + frm.TxtResto.Text);
            frm.Close();
            return (await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"")).IdVenta;
        }

        private static async Task<T> Abrir<T>(string menu) where T : Form
        {
            UI.Menu(menu);
            var frm = await UI.Formulario<T>();
            await Hecho();
            return frm;
        }

        /// <summary>
        /// Double-clicks the sale's row of Buscar Ventas; the sale opens modally.
        /// </summary>
        private static async Task<frmBuscarVentasItem> AbrirVenta(frmBuscarVentas buscar, long id)
        {
            var fila = buscar.dgvVentas.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == id);
            var antes = Application.OpenForms.OfType<frmBuscarVentasItem>().ToList();
            UI.Publicar(() => V<object>("Disparar", buscar.dgvVentas, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, fila.Index)));
            await UI.Esperar(() => Application.OpenForms.OfType<frmBuscarVentasItem>().Any(f => f.Visible && !antes.Contains(f)));
            await Hecho();
            var item = Application.OpenForms.OfType<frmBuscarVentasItem>().Single(f => !antes.Contains(f));
            return item;
        }

        /// <summary>
        /// Annuls the sale open in item; once annulled, the form closes and the list is searched again.
        /// </summary>
        private static async Task Anular(frmBuscarVentasItem item, bool anulada = true)
        {
            UI.Preguntas.Enqueue(DialogResult.Yes);
            await Pulsar(item.btnAnular);
            if (anulada)
            {
                await UI.Esperar(() => item.IsDisposed);
                await Hecho();
            }
        }

        private static string Exportado(string nombre)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exportaciones");
            string archivo = Directory.GetFiles(carpeta, nombre + "_*.xlsx").OrderBy(File.GetLastWriteTime).Last();
            using (var zip = ZipFile.OpenRead(archivo))
            using (var lector = new StreamReader(zip.GetEntry("xl/sharedStrings.xml")?.Open() ?? zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                return lector.ReadToEnd();
        }

        [Fact]
        public void J15_BuscarVentasReimprimeYAnulaConNotaDeCredito()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var a = await NuevoProducto(150, 10);
                long id = await Vender("admin", true, null, 0, a, a);
                var factura = await Query<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id", id);
                Assert.Equal(("6", 8d), (factura.TipoComp, (await V<Task<Productos>>("Producto", a)).CantStock));

                var buscar = await Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                Assert.Contains(buscar.dgvVentas.Rows.Cast<DataGridViewRow>(), r => (long)r.Cells[0].Value == id);
                buscar.txtNumero.Text = "1-" + factura.NumeroComp;
                await Pulsar(buscar.btnBuscar);
                Assert.Equal(id, (long)buscar.dgvVentas.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);

                var item = await AbrirVenta(buscar, id);
                Assert.Equal(("Fiscal 1-" + factura.NumeroComp + " (Cod. 6) CAE " + factura.CAE, "$ 300,00", 1, 1), (item.txtComprobante.Text, item.txtTotal.Text, item.dgvItems.Rows.Count, item.dgvPagos.Rows.Count));
                Assert.Equal((a.IdProducto, 2d), ((string)item.dgvItems.Rows[0].Cells[3].Value, (double)item.dgvItems.Rows[0].Cells[5].Value));
                Assert.True(item.btnAnular.Visible);

                string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Facturas", "Fiscal_6_1-" + factura.NumeroComp + ".pdf");
                File.Delete(pdf);
                await Pulsar(item.btnReImprimir);
                Assert.Contains(factura.CAE, V<string>("TextoPdf", Path.GetFileName(pdf)));

                await Anular(item);
                Assert.Contains("Anular Venta: La venta se anuló correctamente", UI.Mensajes);
                var nota = await Query<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id and \"TipoComp\" = '8'", id);
                string texto = V<string>("TextoPdf", "Fiscal_8_1-" + nota.NumeroComp + ".pdf");
                Assert.Contains("Nota de Crédito", texto);
                Assert.Contains(nota.CAE, texto);
                Assert.Equal((300d, "96", "1"), (nota.Total, nota.TipoDoc, nota.NumDoc));
                Assert.Null(await Query<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", id));
                Assert.DoesNotContain(buscar.dgvVentas.Rows.Cast<DataGridViewRow>(), r => (long)r.Cells[0].Value == id);
                Assert.Equal(10, (await V<Task<Productos>>("Producto", a)).CantStock);
                var caja = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id order by \"idCajaDetalle\"", new { Id = id });
                Assert.Equal(new[] { "Efectivo 300 0", "Efectivo 0 300" }, caja.Select(x => x.TipoCaja + " " + x.Ingreso + " " + x.Egreso));
                buscar.Close();
            });
        }

        [Fact]
        public void Anular_ManualSinAfipDevuelveCajaCuentaYPromocionUnaSolaVez()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await NuevoProducto(100, 10);
                string promocion = await Promocion(p);
                var cliente = await NuevoCliente();
                long id = await Vender("admin", false, cliente, 80, p, p);
                var venta = await Query<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", id);
                Assert.Equal((180d, 3d), (venta.Total, (await Cupo(promocion)).Cantidad));

                // Caja Diaria opens the sale without the annulment.
                var caja = await Abrir<frmCajaDiaria>("cajaDiariaToolStripMenuItem");
                var dgvCaja = UI.Campo<DataGridView>(caja, "dgvCaja");
                var fila = dgvCaja.Rows.Cast<DataGridViewRow>().First(r => (long)r.Cells[1].Value == id);
                UI.Publicar(() => V<object>("Disparar", dgvCaja, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, fila.Index)));
                var vista = await UI.Formulario<frmBuscarVentasItem>();
                await UI.Esperar(() => vista.txtTotal.Text != "");
                Assert.Equal((false, "$ 180,00"), (vista.btnAnular.Visible, vista.txtTotal.Text));
                vista.Close();
                await Hecho();
                caja.Close();

                // The same sale open in a second window meanwhile.
                var otra = new frmBuscarVentasItem((int)id, true);
                otra.Show();
                var buscar = await Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                buscar.txtCliente.Text = cliente.DescCliente;
                await Pulsar(buscar.btnBuscar);
                await Anular(await AbrirVenta(buscar, id));
                Assert.Equal(0, buscar.dgvVentas.Rows.Count);
                buscar.Close();
                await Hecho();

                Assert.Null(await Query<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id", id));
                Assert.Equal(10, (await V<Task<Productos>>("Producto", p)).CantStock);
                Assert.Equal(5, (await Cupo(promocion)).Cantidad);
                Assert.Null(await Query<ItemPromociones>("Select * from \"ItemPromociones\" where \"IdVenta\" = @Id", id));
                var cuenta = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdVenta\" = @Id order by \"Id\"", new { Id = id });
                Assert.Equal(new[] { "Egreso 80", "Ingreso 80" }, cuenta.Select(x => x.Tipo + " " + x.Importe));
                Assert.Equal(0, (await Query<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @Id", cliente.IdClientes)).Saldo);

                UI.Mensajes.Clear();
                await Anular(otra, false);
                Assert.Equal(new[] { "Anular Venta: Esta seguro que quiere anular esta Venta? Esta acción no se puede deshacer", "Error: La venta " + id + " ya fue anulada" }, UI.Mensajes);
                otra.Close();
                var movimientos = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id order by \"idCajaDetalle\"", new { Id = id });
                Assert.Equal(new[] { "Efectivo 100 0 Venta de Productos o Servicios", "Efectivo 0 100 Anulación de Venta" }, movimientos.Select(x => x.TipoCaja + " " + x.Ingreso + " " + x.Egreso + " " + x.Descripcion));
            });
        }

        [Fact]
        public void Anular_FacturaARechazadaPorAfipQuedaYLuegoLlevaNotaDeCreditoA()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await NuevoProducto(1210, 5);
                var inscripto = await NuevoCliente("IVA Responsable Inscripto", "20-12345678-6");
                long id = await Vender("admin", true, inscripto, 0, p);
                var factura = await Query<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id", id);
                Assert.Equal(("1", "80", "1"), (factura.TipoComp, factura.TipoDoc, factura.CondicionIVAReceptor));

                // AFIP refuses a credit note whose invoice it never authorised: nothing changes.
                string numero = factura.NumeroComp;
                factura.NumeroComp = "99999999";
                await ApiDB.UpdateAsync("CompAfip", "Id", factura);
                var buscar = await Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                await Anular(await AbrirVenta(buscar, id), false);
                Assert.Contains("Error: Código: 10153 Observación: El comprobante asociado informado en CbtesAsoc no existe o no se encuentra autorizado.", UI.Mensajes);
                Assert.Equal("Error: Error al generar la Nota de Crédito con AFIP", UI.Mensajes.Last());
                var item = await UI.Formulario<frmBuscarVentasItem>();
                item.Close();
                await Hecho();
                Assert.NotNull(await Query<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", id));
                Assert.Equal(4, (await V<Task<Productos>>("Producto", p)).CantStock);

                factura.NumeroComp = numero;
                await ApiDB.UpdateAsync("CompAfip", "Id", factura);
                await Anular(await AbrirVenta(buscar, id));
                buscar.Close();
                var nota = await Query<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id and \"Id\" <> " + factura.Id, id);
                Assert.Equal(("3", 1210d, "20123456786", "1"), (nota.TipoComp, nota.Total, nota.NumDoc, nota.CondicionIVAReceptor));
                Assert.Contains("Nota de Crédito", V<string>("TextoPdf", "Fiscal_3_1-" + nota.NumeroComp + ".pdf"));
                Assert.Equal(5, (await V<Task<Productos>>("Producto", p)).CantStock);
            });
        }

        [Fact]
        public void J16_InformeDeVentasPorUsuarioYComprobante()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string usuario = await NuevoUsuario();
                var p = await NuevoProducto(300, 5);
                var q = await NuevoProducto(200, 5);
                await Vender(usuario, true, null, 0, p);
                long manual = await Vender(usuario, false, null, 0, q);
                string remito = (await Query<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", manual)).NumeroFactura;

                var frm = await Abrir<frmInformeVentas>("informeDeVentasToolStripMenuItem");
                frm.cbUsuarios.Text = usuario;
                await Pulsar(frm.btnBuscar);
                Assert.Equal((2, "Cantidad de Ventas: 2    Fiscal: $ 300,00    Manual: $ 200,00    Total: $ 500,00"), (frm.dgvVentas.Rows.Count, frm.lblTotales.Text));
                frm.cbTipoFactura.Text = "Manual";
                await Pulsar(frm.btnBuscar);
                Assert.Equal((1, "Cantidad de Ventas: 1    Fiscal: $ 0,00    Manual: $ 200,00    Total: $ 200,00"), (frm.dgvVentas.Rows.Count, frm.lblTotales.Text));

                frm.btnCopiar.PerformClick();
                Assert.Contains("\t" + remito + "\t", Clipboard.GetText());
                frm.btnExportar.PerformClick();
                Assert.Contains(remito, Exportado("InformeVentas"));
                frm.Close();
            });
        }

        [Fact]
        public void J17_InformePorProductosConTotales()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string usuario = await NuevoUsuario();
                var p = await NuevoProducto(100, 5);
                var libre = await V<Task<Productos>>("NuevoProducto", 40d, 0d, "NO", "NO");
                await Vender(usuario, false, null, 0, p, libre);
                await Vender(usuario, false, null, 0, p, p);

                var frm = await Abrir<frmInformeVentasProductos>("informeDeVentasPorProductosToolStripMenuItem");
                UI.Campo<ComboBox>(frm, "cbUsuarios").Text = usuario;
                await Pulsar(frm.btnBuscar);
                Assert.Equal(new[] { p.Descripcion, libre.Descripcion, p.Descripcion }, frm.DataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value));
                UI.Campo<ComboBox>(frm, "cbControlaStock").Text = "NO";
                await Pulsar(frm.btnBuscar);
                Assert.Equal(libre.IdProducto, (string)frm.DataGridView1.Rows.Cast<DataGridViewRow>().Single().Cells[3].Value);

                UI.Campo<ComboBox>(frm, "cbControlaStock").Text = "Todos";
                await Pulsar(frm.btnBusTotales);
                var total = (ProdTotales)frm.DataGridView1.Rows[3].DataBoundItem;
                Assert.Equal(("Cantidad de Ventas: 2", 4d, 340d), (total.Descripcion, total.Cantidad, total.Total));

                frm.btnCopiar.PerformClick();
                Assert.Contains("Cantidad de Ventas: 2", Clipboard.GetText());
                frm.btnExportar.PerformClick();
                Assert.Contains(libre.Descripcion, Exportado("Ventas"));
                frm.Close();
            });
        }

        [Fact]
        public void J18_InformeDePromociones()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await NuevoProducto(100, 10);
                string promocion = await Promocion(p);
                await Vender("admin", false, null, 0, p, p);
                await Vender("admin", false, null, 0, p);

                var frm = await Abrir<frmInformeVentasPromociones>("informePromocionesToolStripMenuItem");
                frm.cbPromocion.Text = promocion;
                await Pulsar(frm.btnBuscar);
                Assert.Equal((2, "Cantidad de Ventas: 2    Unidades: 3    Total: $ 270,00"), (frm.dgvItems.Rows.Count, frm.lblTotales.Text));
                frm.btnCopiar.PerformClick();
                Assert.Contains(promocion, Clipboard.GetText());
                frm.btnExportar.PerformClick();
                Assert.Contains(promocion, Exportado("Promociones"));
                frm.Close();
            });
        }

        /// <summary>
        /// A running promotion of 10 % on the product, for 5 units.
        /// </summary>
        private static async Task<string> Promocion(Productos p)
        {
            string nombre = "Promo " + p.IdProducto;
            await ApiDB.InsertAsync("ListaPromociones", new ListaPromociones { NombrePromocion = nombre, FechaDesde = DateTime.Today.AddDays(-1), FechaHasta = DateTime.Today.AddDays(1), Activa = "SI" });
            await ApiDB.InsertAsync("ProductosPromociones", new ProductosPromociones { NombrePromocion = nombre, IdProducto = p.IdProducto, PorcentajeDescuento = 10, ControlaCantidad = "SI", Cantidad = 5 });
            return nombre;
        }

        private static Task<ProductosPromociones> Cupo(string nombre)
        {
            return ApiDB.QueryFirstOrDefaultAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = @Nombre", new { Nombre = nombre });
        }
    }
}
