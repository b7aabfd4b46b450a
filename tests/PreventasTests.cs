/*
 * Tests the pre-sale list against the stock and promotion counters. Pre-sales are made by scanning
 * products in Nueva Venta through the VentasTests helpers, aliased V, and pressing its pre-sale
 * button. That press already takes the units out of stock and out of the promotion's remaining
 * quantity, and Cantidades reads both back. The list form is filtered by date, by client through
 * the frmClientes picker, and by state, and a row is opened with a double-click. From there a test
 * reprints, changes the state, loads the pre-sale into a sale and pays it, or annuls it, then
 * checks which rows remain and what came back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;
using V = Lanrevan.Tests.VentasTests;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Ver Preventas (J10): pre-sales made from Nueva Venta, listed, reprinted, prepared, loaded into
    /// a sale or annulled.
    /// </summary>
    public class PreventasTests
    {
        /// <summary>
        /// A running 10% promotion limited to a quantity.
        /// </summary>
        private static async Task Promocion(Productos p, double cantidad)
        {
            // The promotion runs from yesterday to tomorrow so it is active today. With
            // ControlaCantidad SI its Cantidad is a remaining count that each promoted unit
            // lowers: 10 falls to 7 after three units in J10.
            string nombre = "Promo " + p.IdProducto;
            await ApiDB.InsertAsync("ListaPromociones", new ListaPromociones { NombrePromocion = nombre, FechaDesde = DateTime.Today.AddDays(-1), FechaHasta = DateTime.Today.AddDays(1), Activa = "SI" });
            await ApiDB.InsertAsync("ProductosPromociones", new ProductosPromociones { NombrePromocion = nombre, IdProducto = p.IdProducto, PorcentajeDescuento = 10, ControlaCantidad = "SI", Cantidad = cantidad });
        }

        /// <summary>
        /// The products' stock, then the promotion quantity of the first one.
        /// </summary>
        private static async Task<double[]> Cantidades(params Productos[] productos)
        {
            var lista = new List<double>();
            foreach (var p in productos)
                lista.Add((await V.Producto(p)).CantStock);
            // The first product must have a promotion row, since the result's Cantidad is read
            // with no check.
            lista.Add((await ApiDB.QueryFirstOrDefaultAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"IdProducto\" = @Cod", new { Cod = productos[0].IdProducto })).Cantidad);
            return lista.ToArray();
        }

        /// <summary>
        /// A pre-sale made in Nueva Venta for the client, one scan per product given.
        /// </summary>
        private static async Task<Preventas> Preventa(Clientes cliente, Action<frmVentas> ajuste, params Productos[] productos)
        {
            var frm = await V.AbrirVenta();
            await V.ElegirCliente(frm, cliente);
            foreach (var p in productos)
                await V.Escanear(frm, p);
            // The adjustment runs after scanning and before the pre-sale button, which J10 uses to
            // type a rounding amount and tick its box.
            ajuste?.Invoke(frm);
            await UI.Pulsar(UI.Campo<Button>(frm, "btnPreventa"));
            // The sale form closes once the pre-sale is saved.
            await UI.Esperar(() => frm.IsDisposed);
            // The client's newest pre-sale, by descending id, is the one just made; each test uses
            // fresh clients.
            return await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"Cliente\" = @Cod order by \"IdPreventas\" desc", new { Cod = cliente.CodCliente });
        }

        private static Task<Preventas> Leer(Preventas p) =>
            ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = @Id", new { Id = p.IdPreventas });

        private static Task<List<ItemPreventas>> Items(Preventas p) =>
            ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = @Id", new { Id = p.IdPreventas });

        /// <summary>
        /// The text of some cells of a row of an exported .xlsx.
        /// </summary>
        private static string[] Celdas(string ruta, int fila, params string[] columnas)
        {
            using (var doc = SpreadsheetDocument.Open(ruta, false))
            {
                var celdas = doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Cell>();
                // Cells are matched by reference, such as J2. The text comes from CellValue when
                // there is one, otherwise from the cell's inner text, as for inline strings.
                return columnas.Select(c => celdas.Single(x => x.CellReference == c + fila)).Select(x => x.CellValue?.Text ?? x.InnerText).ToArray();
            }
        }

        private static async Task<frmPreventas> Abrir()
        {
            await Sesion.Iniciar();
            UI.Menu("verPreventasToolStripMenuItem");
            var frm = await UI.Formulario<frmPreventas>();
            // UI.Hecho waits for the list's own loading to finish before any filter is set.
            await UI.Hecho();
            return frm;
        }

        /// <summary>
        /// Picks the client for the filter through frmClientes, sets the state and searches.
        /// </summary>
        private static async Task Buscar(frmPreventas frm, Clientes cliente, string estado = "TODOS")
        {
            // The picker is searched by client code and the wait for exactly one row makes the
            // double-click on row 0 choose that client.
            UI.Publicar(() => frm.btnBuscarCliente.PerformClick());
            var picker = await UI.Formulario<frmClientes>();
            picker.txtBuscar.Text = cliente.CodCliente;
            await UI.Esperar(() => picker.dgvClientes.Rows.Count == 1);
            V.Disparar(picker.dgvClientes, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
            await UI.Hecho();
            UI.Campo<ComboBox>(frm, "cbEstado").Text = estado;
            frm.btnBuscar.PerformClick();
            await UI.Hecho();
        }

        /// <summary>
        /// Cargar en Venta: the sale screen opens with the pre-sale's lines and Ver Preventas closes.
        /// </summary>
        private static async Task<frmVentas> Cargar(frmPreventas frm, int lineas)
        {
            UI.Publicar(() => frm.btnCargarVenta.PerformClick());
            var venta = await UI.Formulario<frmVentas>();
            // Loading opens the sale and closes the list. The line count also shows grouping:
            // three scans of one product load as 1 line, two different products as 2.
            await UI.Esperar(() => frm.IsDisposed && venta.lstItemsVenta.Count == lineas);
            await UI.Hecho();
            return venta;
        }

        private static async Task Cobrar(frmVentas venta, string efectivo)
        {
            await V.AbrirPago(venta);
            V.Escribir(venta.TxtEfect, efectivo);
            // Paying in cash closes the sale form, which is the sign that the sale was saved.
            await UI.Pulsar(venta.btnPagar);
            await UI.Esperar(() => venta.IsDisposed);
        }

        private static async Task Anular(Preventas p, Clientes c)
        {
            var frm = await Abrir(p, c);
            // Annulling asks for confirmation, so the answer is queued before the button is
            // pressed.
            UI.Preguntas.Enqueue(DialogResult.Yes);
            await UI.Pulsar(frm.btnAnular);
            await UI.Esperar(() => frm.IsDisposed);
            Assert.Contains("Eliminar: La Preventa se eliminado correctamente", UI.Mensajes);
            // Both the pre-sale and all its item rows must be gone.
            Assert.Null(await Leer(p));
            Assert.Empty(await Items(p));
        }

        /// <summary>
        /// Opens the pre-sale's detail with a double-click on its row.
        /// </summary>
        private static async Task AbrirFila(frmPreventas frm, long id)
        {
            // Column 0 holds the id as a long; the double-click goes to column 1 of that row.
            var fila = frm.DataGridView1.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == id);
            V.Disparar(frm.DataGridView1, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, fila.Index));
            await UI.Hecho();
            // The opened detail shows the pre-sale id in tbIdVenta.
            Assert.Equal(id.ToString(), UI.Campo<TextBox>(frm, "tbIdVenta").Text);
        }

        private static async Task<frmPreventas> Abrir(Preventas p, Clientes c)
        {
            var frm = await Abrir();
            await Buscar(frm, c);
            await AbrirFila(frm, p.IdPreventas);
            return frm;
        }

        [Fact]
        public void J10_VerPreventas()
        {
            UI.Ejecutar(async () =>
            {
                // The products are priced 100 and 200, with 10 in stock each.
                var a = await V.NuevoProducto(100, 10);
                var b = await V.NuevoProducto(200, 10);
                await Promocion(a, 10);
                var c1 = await V.NuevoCliente();
                var c2 = await V.NuevoCliente();
                // The first one is rounded: 2 × 90 (promotion) + 0,40 rounds to 180.
                var p1 = await Preventa(c1, f => { V.Escribir(f.ImpRec1, "0,4"); f.CheckRedo.Checked = true; }, a, a);
                var p2 = await Preventa(c2, null, b, a);
                // p2 is b at 200 plus a at 10% off, 200 + 90 = 290; p1 stores the rounding as
                // −0,40.
                Assert.Equal((180d, -0.4, 290d), (p1.Total, p1.Redondeo, p2.Total));
                // a loses two units to p1 and one to p2, 10 − 3 = 7; b loses one, 9; the promotion
                // goes from 10 to 7.
                Assert.Equal(new[] { 7d, 9, 7 }, await Cantidades(a, b));

                // Filters: dates, then client and state.
                var frm = await Abrir();
                var desde = UI.Campo<DateTimePicker>(frm, "dtDesde");
                var hasta = UI.Campo<DateTimePicker>(frm, "dtHasta");
                Func<long[]> ids = () => frm.DataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells[0].Value).ToArray();
                // Searching up to yesterday misses today's pre-sale and searching up to today
                // finds it, so the end day is included.
                foreach (int dias in new[] { -1, 0 })
                {
                    desde.Value = DateTime.Today.AddDays(-1);
                    hasta.Value = DateTime.Today.AddDays(dias);
                    frm.btnBuscar.PerformClick();
                    await UI.Hecho();
                    Assert.Equal(dias == 0, ids().Contains(p1.IdPreventas));
                }
                await Buscar(frm, c1, "PREPARADO");
                Assert.Empty(ids());
                await Buscar(frm, c1, "PENDIENTE");
                Assert.Equal(new[] { p1.IdPreventas }, ids());
                // Column 10 shows the total with the current culture's currency format.
                Assert.Equal(180d.ToString("c"), frm.DataGridView1.Rows[0].Cells[10].FormattedValue);

                // Open it, reprint it (with its rounding), mark it PREPARADO.
                await AbrirFila(frm, p1.IdPreventas);
                Assert.Equal(("PENDIENTE", "$ 180,00", 1), (UI.Campo<TextBox>(frm, "tbEstado").Text, UI.Campo<TextBox>(frm, "tbTotal").Text, frm.dgvItemsVenta.Rows.Count));
                string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Facturas", "Manual__" + p1.NumeroFactura + ".pdf");
                // The old PDF is deleted first so the wait can only be satisfied by the reprint.
                File.Delete(pdf);
                frm.btnReImprimir.PerformClick();
                // The wait needs a non-empty file, then a short delay passes before its text is
                // read.
                await UI.Esperar(() => File.Exists(pdf) && new FileInfo(pdf).Length > 0);
                await Task.Delay(300);
                string texto = V.TextoPdf(Path.GetFileName(pdf));
                Assert.Contains(a.Descripcion, texto);
                // The reprint lists the rounding as a line of quantity 1 and −0,40, and a total of
                // 180,00.
                Assert.Matches(@"Redondeo\s+1\s+-0,40", texto);
                Assert.Matches(@"Importe Total: \$\s+180,00", texto);
                UI.Preguntas.Enqueue(DialogResult.Yes);
                await UI.Pulsar(frm.btnCambiarEstado);
                // Once PREPARADO, the state button is disabled and the new state is saved to the
                // database.
                Assert.Equal(("PREPARADO", false), (UI.Campo<TextBox>(frm, "tbEstado").Text, frm.btnCambiarEstado.Enabled));
                Assert.Equal("PREPARADO", (await Leer(p1)).Estado);
                frm.btnCerrarContenedor.PerformClick();
                await Buscar(frm, c1, "PREPARADO");
                Assert.Equal(new[] { p1.IdPreventas }, ids());

                // Copy and export the list (the visible columns: the id is hidden).
                frm.btnCopiar.PerformClick();
                var lineas = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.StartsWith("Fecha\tHora\tCliente\tSubTotal", lineas[0]);
                // After skipping Fecha and Hora, positions 0, 1, 6, 7, 8 and 9 hold the client
                // code, SubTotal, rounding, total, state and client description.
                Assert.Equal(new[] { c1.CodCliente, 180.0.ToString("c"), (-0.4).ToString("c"), 180.0.ToString("c"), "PREPARADO", c1.DescCliente }, lineas[1].Split('\t').Skip(2).Where((v, i) => new[] { 0, 1, 6, 7, 8, 9 }.Contains(i)));
                var inicio = DateTime.Now.AddSeconds(-1);
                frm.btnExportar.PerformClick();
                var xlsx = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Exportaciones")).GetFiles("Preventas_*.xlsx").Single(f => f.LastWriteTime >= inicio).FullName;
                Assert.Equal(new[] { "Fecha", "Cliente", "Total", "Estado" }, Celdas(xlsx, 1, "A", "C", "J", "K"));
                // The export writes the date as dd/MM/yyyy text and the total as the plain number
                // 180.
                Assert.Equal(new[] { DateTime.Today.ToString("dd/MM/yyyy"), c1.CodCliente, "180", "PREPARADO" }, Celdas(xlsx, 2, "A", "C", "J", "K"));

                // The other one is loaded into a sale and paid: its rows go, the stock stays as sold.
                await Buscar(frm, c2);
                await AbrirFila(frm, p2.IdPreventas);
                var venta = await Cargar(frm, 2);
                await Cobrar(venta, "290");
                // Paying the loaded sale deletes the pre-sale and saves a sale of 290.
                Assert.Null(await Leer(p2));
                Assert.Equal(290d, (await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"Cliente\" = @Cod", new { Cod = c2.CodCliente })).Total);
                // Stock and promotion stay at 7, 9 and 7, because the units already left at
                // pre-sale time and are not taken twice.
                Assert.Equal(new[] { 7d, 9, 7 }, await Cantidades(a, b));

                // The first one is annulled: its stock and promotion quantity come back.
                await Anular(p1, c1);
                // Annulling p1 returns its two units of a and two promotion units, 7 + 2 = 9 each.
                Assert.Equal(new[] { 9d, 9 }, await Cantidades(a));
            });
        }

        [Fact]
        public void Anular_DevuelveComponentesYPromocionYBorraLasFilas()
        {
            UI.Ejecutar(async () =>
            {
                var m = await V.NuevoProducto(50, 4);
                var hijo = await V.NuevoProducto(10, 5);
                // The combo starts with 0 in stock and is linked below to two units of hijo for
                // each combo.
                var combo = await V.NuevoProducto(100, 0, "NO", "SI");
                await ApiDB.InsertAsync("ProductosHijo", new ProductosHijo { IdProducto = combo.IdProducto, IdProductoHijo = hijo.IdProducto, Cantidad = 2 });
                await Promocion(m, 5);
                var c = await V.NuevoCliente();
                var p = await Preventa(c, null, m, m, combo);
                // m falls from 4 to 2 and hijo from 5 to 5 − 2 = 3 for one combo. The combo itself
                // stays at 0, and the promotion falls from 5 to 3.
                Assert.Equal(new[] { 2d, 3, 0, 3 }, await Cantidades(m, hijo, combo));

                // Declined, nothing changes; confirmed, the quantities come back and the rows go.
                var frm = await Abrir(p, c);
                UI.Preguntas.Enqueue(DialogResult.No);
                await UI.Pulsar(frm.btnAnular);
                // Declining leaves the detail open and both item rows, m grouped and the combo,
                // still stored.
                Assert.Equal((false, 2), (frm.IsDisposed, (await Items(p)).Count));
                frm.Close();
                await Anular(p, c);
                // Annulling returns every count: m 4, hijo 5, combo 0 and the promotion 5.
                Assert.Equal(new[] { 4d, 5, 0, 5 }, await Cantidades(m, hijo, combo));
            });
        }

        [Fact]
        public void CargarEnVenta_LoQueNoSeVendeVuelveAlStockYALaPromocion()
        {
            UI.Ejecutar(async () =>
            {
                var m = await V.NuevoProducto(50, 10);
                await Promocion(m, 10);
                var c = await V.NuevoCliente();
                var p = await Preventa(c, null, m, m, m);
                // Three units of m take stock and promotion from 10 to 7.
                Assert.Equal(new[] { 7d, 7 }, await Cantidades(m));

                // Three loaded, one sold: the other two return to stock and to the promotion.
                var venta = await Cargar(await Abrir(p, c), 1);
                // The queued 1 answers the quantity prompt opened by the click on column 2 of the
                // single line. The total becomes 50 × 0.9 = 45.
                UI.Entradas.Enqueue("1");
                await V.Clic(venta.dgvItems, 0, 2);
                Assert.Equal("45,00", venta.TxtTotal.Text);
                await Cobrar(venta, "45");
                Assert.Null(await Leer(p));
                Assert.Empty(await Items(p));
                // The two unsold units return, 7 + 2 = 9 in both stock and promotion; the sold
                // unit stays out.
                Assert.Equal(new[] { 9d, 9 }, await Cantidades(m));
            });
        }
    }
}
