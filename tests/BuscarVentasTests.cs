/*
 * Drives the sale search, annulment and sales report screens end to end against the database. Each
 * test sells through the sale screen with Vender, opens frmBuscarVentas or a report from its menu
 * item, and uses it as a user would. It then checks the form and what is left in Ventas, CompAfip,
 * CajaDetalle, stock, the current account and the promotion quota. Every step runs inside
 * UI.Ejecutar: clicks are posted, UI.Esperar waits for the effect, and UI.Preguntas answers the
 * confirmation dialogs in advance. Tests make their own products, users and customers and find
 * rows by the ids they get back.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Buscar Ventas with its annulment (J15) and the sales reports (J16-J18), on sales made on the
    /// sale screen through VentasTests' helpers.
    /// </summary>
    public class BuscarVentasTests
    {
        /// <summary>
        /// The time of day plus a running counter gives user names that are unique within a run, so
        /// J16 and J17 can filter a report by a user who sold nothing else.
        /// </summary>
        private static readonly string prefijo = "B" + DateTime.Now.ToString("HHmmss");
        private static int contador;

        private static Task<Productos> Producto(double precio, double stock, string controla = "SI") => VentasTests.NuevoProducto(precio, stock, controla);
        private static async Task<double> Stock(Productos p) => (await VentasTests.Producto(p)).CantStock;
        /// <summary>
        /// Returns the first row of the table whose IdVenta matches, or null when there is none,
        /// which the tests assert after annulment. condicion is appended as it stands, so it must
        /// begin with " and" as the callers' filters do; the TipoComp = '8' filter, for example,
        /// picks the credit note among a sale's CompAfip rows.
        /// </summary>
        private static Task<T> DeVenta<T>(string tabla, long id, string condicion = "") =>
            ApiDB.QueryFirstOrDefaultAsync<T>("Select * from \"" + tabla + "\" where \"IdVenta\" = @Id" + condicion, new { Id = id });
        /// <summary>
        /// Renders the sale's register entries in idCajaDetalle order as "Ingreso Egreso" pairs
        /// joined by " | ". A 300 cash sale that is later annulled gives "300 0 | 0 300": one
        /// income and the matching expense. A second refund would show up as a third pair.
        /// </summary>
        private static async Task<string> Caja(long id) => string.Join(" | ", (await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id order by \"idCajaDetalle\"", new { Id = id })).Select(x => x.Ingreso + " " + x.Egreso));
        private static async Task<string> Usuario()
        {
            string usuario = prefijo + "U" + (++contador);
            await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = usuario, Password = "x", Perfil = "Administrador" });
            return usuario;
        }

        // A sale on the sale screen: the products scanned, a current-account part, the rest in cash.
        private static async Task<long> Vender(string vendedor, bool fiscal, Clientes cliente, double ctaCte, params Productos[] productos)
        {
            var frm = await VentasTests.AbrirVenta();
            if (cliente != null)
                await VentasTests.ElegirCliente(frm, cliente);
            // Each product is scanned once per occurrence, so passing the same product twice sells
            // two units: a, a in J15 gives quantity 2 and $ 300,00.
            foreach (var p in productos)
                await VentasTests.Escanear(frm, p);
            frm.Vendedor.Text = vendedor;
            await VentasTests.AbrirPago(frm);
            (fiscal ? frm.RFiscal : frm.RManual).Checked = true;
            // Only a positive amount opens the current-account entry, and the cash typed below is
            // reduced by the same amount.
            if (ctaCte > 0)
            {
                frm.btnCuentaCorriente.PerformClick();
                frm.txtImporteCtaCte.Text = ctaCte.ToString();
                frm.btnIngresarCtaCte.PerformClick();
            }
            // Cash is the screen total less the current-account part, so the payment balances
            // exactly. Two units at 100 with the 10 % promotion show 180, and with 80 on account,
            // 100 is typed in cash. That 100 is what the annulment test later finds in the
            // register.
            VentasTests.Escribir(frm.TxtEfect, (double.Parse(frm.PTotal.Text) - ctaCte).ToString());
            await UI.Pulsar(frm.btnPagar);
            // An emptied item list is the sign that the sale was recorded; otherwise the failure
            // shows the messages UI collected, which explain the refusal.
            Assert.True(frm.lstItemsVenta.Count == 0, string.Join(" | ", UI.Mensajes));
            frm.Close();
            // The id is read back from Numeradores.IdVenta, the last number handed out, so no
            // other sale may be recorded between the payment and this query.
            return (await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"")).IdVenta;
        }

        /// <summary>
        /// Sale ids as listed, taken from each row's first cell; their positions are the row
        /// indexes that AbrirVenta double-clicks.
        /// </summary>
        private static long[] Ids(frmBuscarVentas buscar) => buscar.dgvVentas.Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells[0].Value).ToArray();

        private static async Task<frmBuscarVentasItem> AbrirVenta(frmBuscarVentas buscar, long id)
        {
            // Forms already open are remembered so the one opened by this double-click can be told
            // apart, for example from the second window the annulment test keeps open on the same
            // sale.
            var antes = Application.OpenForms.OfType<frmBuscarVentasItem>().ToList();
            // Raises the protected OnCellDoubleClick on the UI thread for the row that holds id,
            // so id must be in the list.
            UI.Publicar(() => VentasTests.Disparar(buscar.dgvVentas, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, Array.IndexOf(Ids(buscar), id))));
            await UI.Esperar(() => Application.OpenForms.OfType<frmBuscarVentasItem>().Any(f => f.Visible && !antes.Contains(f)));
            await UI.Hecho();
            // Single fails if the double-click opened more than one new form.
            return Application.OpenForms.OfType<frmBuscarVentasItem>().Single(f => !antes.Contains(f));
        }

        // An annulled sale's form closes and the list is searched again.
        private static async Task Anular(frmBuscarVentasItem item, bool anulada = true)
        {
            // The Yes is queued before the click because annulling asks for confirmation and UI
            // answers dialogs from this queue.
            UI.Preguntas.Enqueue(DialogResult.Yes);
            await UI.Pulsar(item.btnAnular);
            // Pass false when the annulment is expected to be refused (an AFIP error or a sale
            // already annulled); the form then stays open, so waiting for its disposal would not
            // be met.
            if (anulada)
            {
                await UI.Esperar(() => item.IsDisposed);
                await UI.Hecho();
            }
        }

        private static (string, string) CopiarYExportar(Form frm, string nombre)
        {
            UI.Campo<Button>(frm, "btnCopiar").PerformClick();
            UI.Campo<Button>(frm, "btnExportar").PerformClick();
            // The newest file with the report's name prefix is taken, because earlier exports stay
            // in the same folder.
            string archivo = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exportaciones"), nombre + "_*.xlsx").OrderBy(File.GetLastWriteTime).Last();
            // The .xlsx is a zip package and the sheet XML is read as raw text. With the
            // SLDocument shown here, strings are written inline rather than in a shared string
            // table, so cell text appears in this XML.
            using (var zip = ZipFile.OpenRead(archivo))
            using (var lector = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                return (Clipboard.GetText(), lector.ReadToEnd());
        }

        // A running promotion of 10 % on the product, for 5 units.
        private static async Task<string> Promocion(Productos p)
        {
            string nombre = "Promo " + p.IdProducto;
            // Valid from yesterday to tomorrow, so the promotion is running whatever the time of
            // day.
            await ApiDB.InsertAsync("ListaPromociones", new ListaPromociones { NombrePromocion = nombre, FechaDesde = DateTime.Today.AddDays(-1), FechaHasta = DateTime.Today.AddDays(1), Activa = "SI" });
            // With ControlaCantidad on, Cantidad is a quota of 5 discounted units: sales use it up
            // and annulment gives it back, so selling 2 leaves 3.
            await ApiDB.InsertAsync("ProductosPromociones", new ProductosPromociones { NombrePromocion = nombre, IdProducto = p.IdProducto, PorcentajeDescuento = 10, ControlaCantidad = "SI", Cantidad = 5 });
            return nombre;
        }

        private static async Task<double> Cupo(string nombre) =>
            (await ApiDB.QueryFirstOrDefaultAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = @Nombre", new { Nombre = nombre })).Cantidad;

        [Fact]
        public void J15_BuscarVentasReimprimeYAnulaConNotaDeCredito()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var a = await Producto(150, 10);
                long id = await Vender("admin", true, null, 0, a, a);
                var factura = await DeVenta<CompAfip>("CompAfip", id);
                // A fiscal sale with no customer gets receipt type 6, and two units taken from 10
                // leave 8.
                Assert.Equal(("6", 8d), (factura.TipoComp, await Stock(a)));

                var buscar = await UI.Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                Assert.Contains(id, Ids(buscar));
                // The number is searched as point of sale 1, a hyphen, then the receipt number.
                buscar.txtNumero.Text = "1-" + factura.NumeroComp;
                await UI.Pulsar(buscar.btnBuscar);
                // Numbers repeat across receipt types: every sale listed bears the number.
                Assert.Contains(id, Ids(buscar));
                Assert.All(buscar.dgvVentas.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1-" + factura.NumeroComp, ((Ventas)r.DataBoundItem).NumeroFactura));

                var item = await AbrirVenta(buscar, id);
                // Amounts show a comma decimal: $ 300,00 for two units at 150. The payment grid's
                // fourth column holds the payment type, and the annul button is visible when the
                // sale is opened from the search.
                Assert.Equal(("Fiscal 1-" + factura.NumeroComp + " (Cod. 6) CAE " + factura.CAE, "$ 300,00", "Efectivo", true), (item.txtComprobante.Text, item.txtTotal.Text, item.dgvPagos.Rows[0].Cells[3].Value, item.btnAnular.Visible));
                Assert.Equal((a.IdProducto, 2d), (item.dgvItems.Rows[0].Cells[3].Value, item.dgvItems.Rows[0].Cells[5].Value));
                string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Facturas", "Fiscal_6_1-" + factura.NumeroComp + ".pdf");
                // The old PDF is deleted first, so finding the CAE proves the reprint wrote a new
                // file.
                File.Delete(pdf);
                await UI.Pulsar(item.btnReImprimir);
                Assert.Contains(factura.CAE, VentasTests.TextoPdf(pdf));

                // This machine prints on the ticket printer, whose stand-in writes each ticket as a PDF in ~/PDF.
                DateTime inicio = DateTime.Now.AddSeconds(-1);
                // Ticket sends the credit note to the ticket printer. The finally puts back
                // Factura, so later tests run on invoices even if annulling fails.
                frmLogin.itemParametrosFiscales.TipoFactura = "Ticket";
                try { await Anular(item); }
                finally { frmLogin.itemParametrosFiscales.TipoFactura = "Factura"; }
                Assert.Contains("Anular Venta: La venta se anuló correctamente", UI.Mensajes);
                // The credit note is stored under the same IdVenta with receipt type 8, and its
                // CAE identifies which ticket PDF belongs to this annulment.
                var nota = await DeVenta<CompAfip>("CompAfip", id, " and \"TipoComp\" = '8'");
                string carpeta = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"), ticket = "";
                // Only PDFs written after inicio are read; inicio is set a second early to allow
                // for timestamp granularity. The wait also covers a printer that writes the file
                // after the click has returned.
                await UI.Esperar(() => Directory.Exists(carpeta) && (ticket = Directory.GetFiles(carpeta, "*.pdf").Where(f => File.GetLastWriteTime(f) > inicio)
                    .Select(f => VentasTests.TextoPdf(f)).FirstOrDefault(t => t.Contains(nota.CAE))) != null);
                Assert.Contains("NOTA DE CREDITO B", ticket);
                // Annulling deletes the sale row, so it drops out of the search. It also restores
                // both units to stock and adds a 300 expense against the 300 income.
                Assert.Null(await DeVenta<Ventas>("Ventas", id));
                Assert.DoesNotContain(id, Ids(buscar));
                Assert.Equal(10, await Stock(a));
                Assert.Equal("300 0 | 0 300", await Caja(id));
                buscar.Close();
            });
        }

        [Fact]
        public void Anular_ManualSinAfipDevuelveCajaCuentaYPromocionUnaSolaVez()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await Producto(100, 10);
                string promocion = await Promocion(p);
                var cliente = await VentasTests.NuevoCliente("Consumidor Final", "20123456789");
                // Two units at 100 less 10 % come to 180: 80 go on the customer's account and 100
                // are paid in cash, without AFIP.
                long id = await Vender("admin", false, cliente, 80, p, p);
                // The sale used two of the 5 promotion units.
                Assert.Equal(3, await Cupo(promocion));

                // Caja Diaria opens the sale without the annulment.
                var caja = await UI.Abrir<frmCajaDiaria>("cajaDiariaToolStripMenuItem");
                var dgvCaja = UI.Campo<DataGridView>(caja, "dgvCaja");
                // The register grid's second column holds IdVenta.
                int fila = dgvCaja.Rows.Cast<DataGridViewRow>().First(r => (long)r.Cells[1].Value == id).Index;
                UI.Publicar(() => VentasTests.Disparar(dgvCaja, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, fila)));
                var vista = await UI.Formulario<frmBuscarVentasItem>();
                await UI.Esperar(() => vista.txtTotal.Text != "");
                Assert.Equal((false, "$ 180,00"), (vista.btnAnular.Visible, vista.txtTotal.Text));
                vista.Close();
                await UI.Hecho();
                caja.Close();

                // The same sale open in a second window meanwhile.
                var otra = new frmBuscarVentasItem((int)id, true);
                // Shown before annulling from the search, so this window still holds the sale when
                // it is asked to annul it again.
                otra.Show();
                var buscar = await UI.Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                buscar.txtCliente.Text = cliente.DescCliente;
                await UI.Pulsar(buscar.btnBuscar);
                await Anular(await AbrirVenta(buscar, id));
                // The customer is new, so the search by its name listed only this sale and is
                // empty once it is annulled.
                Assert.Empty(Ids(buscar));
                buscar.Close();
                await UI.Hecho();

                // A manual sale leaves no CompAfip row, before or after annulment.
                Assert.Null(await DeVenta<CompAfip>("CompAfip", id));
                Assert.Null(await DeVenta<ItemPromociones>("ItemPromociones", id));
                Assert.Equal((10d, 5d), (await Stock(p), await Cupo(promocion)));
                // Only the 100 paid in cash went through the register, so only 100 comes back out
                // there. The 80 on account is reversed in ClientesCtaCte with an Egreso and an
                // Ingreso, which leaves the balance at 0.
                Assert.Equal("100 0 | 0 100", await Caja(id));
                var cuenta = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdVenta\" = @Id order by \"Id\"", new { Id = id });
                Assert.Equal(new[] { "Egreso 80", "Ingreso 80" }, cuenta.Select(x => x.Tipo + " " + x.Importe));
                Assert.Equal(0, (await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @Id", new { Id = cliente.IdClientes })).Saldo);

                // Messages are cleared so that Last is the stale window's reply.
                UI.Mensajes.Clear();
                // The second window still shows the sale; annulling it must be refused, and the
                // unchanged register proves nothing was returned twice.
                await Anular(otra, false);
                Assert.Equal("Error: La venta " + id + " ya fue anulada", UI.Mensajes.Last());
                otra.Close();
                Assert.Equal("100 0 | 0 100", await Caja(id));
            });
        }

        [Fact]
        public void Anular_FacturaARechazadaPorAfipQuedaYLuegoLlevaNotaDeCreditoA()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await Producto(1210, 5);
                // A registered-VAT customer makes the fiscal sale receipt type 1; the CUIT is
                // given with hyphens.
                var inscripto = await VentasTests.NuevoCliente("IVA Responsable Inscripto", "20-12345678-6");
                long id = await Vender("admin", true, inscripto, 0, p);
                var factura = await DeVenta<CompAfip>("CompAfip", id, " and \"TipoComp\" = '1'");

                // AFIP refuses a credit note for an invoice it never authorised: nothing changes.
                string numero = factura.NumeroComp;
                // Only the stored CompAfip number is replaced, and the real one is kept so it can
                // be put back.
                factura.NumeroComp = "99999999";
                await ApiDB.UpdateAsync("CompAfip", "Id", factura);
                var buscar = await UI.Abrir<frmBuscarVentas>("buscarVentasToolStripMenuItem");
                var item = await AbrirVenta(buscar, id);
                await Anular(item, false);
                // AFIP's own error code is reported first, then the screen's generic failure.
                Assert.Contains(UI.Mensajes, m => m.StartsWith("Error: Código: 10153"));
                Assert.Equal("Error: Error al generar la Nota de Crédito con AFIP", UI.Mensajes.Last());
                item.Close();
                await UI.Hecho();
                // The refused annulment leaves the sale in place and the stock at 5 less the one
                // unit sold.
                Assert.NotNull(await DeVenta<Ventas>("Ventas", id));
                Assert.Equal(4, await Stock(p));

                factura.NumeroComp = numero;
                await ApiDB.UpdateAsync("CompAfip", "Id", factura);
                // With the real number restored, the same sale annuls normally.
                await Anular(await AbrirVenta(buscar, id));
                buscar.Close();
                var nota = await DeVenta<CompAfip>("CompAfip", id, " and \"TipoComp\" = '3'");
                // The credit note, receipt type 3, carries the full 1210, the customer's CUIT with
                // the hyphens removed, and IVA condition 1.
                Assert.Equal((1210d, "20123456786", "1"), (nota.Total, nota.NumDoc, nota.CondicionIVAReceptor));
                string texto = VentasTests.TextoPdf("Fiscal_3_1-" + nota.NumeroComp + ".pdf");
                Assert.Contains("Nota de Crédito", texto);
                Assert.Contains(nota.CAE, texto);
                Assert.Equal(5, await Stock(p));
            });
        }

        [Fact]
        public void J16_InformeDeVentasPorUsuarioYComprobante()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string usuario = await Usuario();
                await Vender(usuario, true, null, 0, await Producto(300, 5));
                long manual = await Vender(usuario, false, null, 0, await Producto(200, 5));
                // The manual sale's NumeroFactura is the remito number looked for in the copy and
                // the export.
                string remito = (await DeVenta<Ventas>("Ventas", manual)).NumeroFactura;

                var frm = await UI.Abrir<frmInformeVentas>("informeDeVentasToolStripMenuItem");
                frm.cbUsuarios.Text = usuario;
                await UI.Pulsar(frm.btnBuscar);
                // Filtered by the new user, the report holds both sales, and the totals line
                // splits them into 300 fiscal and 200 manual.
                Assert.Equal((2, "Cantidad de Ventas: 2    Fiscal: $ 300,00    Manual: $ 200,00    Total: $ 500,00"), (frm.dgvVentas.Rows.Count, frm.lblTotales.Text));
                // Filtering to Manual leaves only the 200 sale and zeroes the fiscal total.
                frm.cbTipoFactura.Text = "Manual";
                await UI.Pulsar(frm.btnBuscar);
                Assert.Equal((1, "Cantidad de Ventas: 1    Fiscal: $ 0,00    Manual: $ 200,00    Total: $ 200,00"), (frm.dgvVentas.Rows.Count, frm.lblTotales.Text));
                var (copia, exportado) = CopiarYExportar(frm, "InformeVentas");
                // Tabs on both sides show the remito fills a whole cell of a copied row.
                Assert.Contains("\t" + remito + "\t", copia);
                Assert.Contains(remito, exportado);
                frm.Close();
            });
        }

        [Fact]
        public void J17_InformePorProductosConTotales()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string usuario = await Usuario();
                var p = await Producto(100, 5);
                // Stock 0 with stock control set to NO, so it can still be sold.
                var libre = await Producto(40, 0, "NO");
                await Vender(usuario, false, null, 0, p, libre);
                await Vender(usuario, false, null, 0, p, p);

                var frm = await UI.Abrir<frmInformeVentasProductos>("informeDeVentasPorProductosToolStripMenuItem");
                UI.Campo<ComboBox>(frm, "cbUsuarios").Text = usuario;
                await UI.Pulsar(frm.btnBuscar);
                // One row per product in each sale: the first sale gives p and libre, and the
                // second puts its two units of p in one row.
                Assert.Equal(new[] { p.Descripcion, libre.Descripcion, p.Descripcion }, frm.DataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
                await UI.Pulsar(frm.btnBusTotales);
                // Totals adds a fourth row: 2 sales, 4 units (1 + 1 + 2) and 340 (100 + 40 + 200).
                var total = (ProdTotales)frm.DataGridView1.Rows[3].DataBoundItem;
                Assert.Equal(("Cantidad de Ventas: 2", 4d, 340d), (total.Descripcion, total.Cantidad, total.Total));
                var (copia, exportado) = CopiarYExportar(frm, "Ventas");
                Assert.Contains("Cantidad de Ventas: 2", copia);
                Assert.Contains(libre.Descripcion, exportado);
                frm.Close();
            });
        }

        [Fact]
        public void J18_InformeDePromociones()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var p = await Producto(100, 10);
                string promocion = await Promocion(p);
                await Vender("admin", false, null, 0, p, p);
                // Two units and then one, all within the 5-unit quota.
                await Vender("admin", false, null, 0, p);

                var frm = await UI.Abrir<frmInformeVentasPromociones>("informePromocionesToolStripMenuItem");
                frm.cbPromocion.Text = promocion;
                await UI.Pulsar(frm.btnBuscar);
                // Two sale lines with 3 units in all: 3 × 100 less 10 % = 270.
                Assert.Equal((2, "Cantidad de Ventas: 2    Unidades: 3    Total: $ 270,00"), (frm.dgvItems.Rows.Count, frm.lblTotales.Text));
                var (copia, exportado) = CopiarYExportar(frm, "Promociones");
                Assert.Contains(promocion, copia);
                Assert.Contains(promocion, exportado);
                frm.Close();
            });
        }
    }
}
