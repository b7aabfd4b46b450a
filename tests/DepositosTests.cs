/*
 * Drives the warehouse screens through the running UI and checks what they store in the database.
 * Each test runs inside UI.Ejecutar and signs in with Sesion.Iniciar. It builds its own product
 * and warehouses, with names suffixed by Unico, so runs on a shared database keep apart. The
 * helpers open a form from its menu item, fill its controls, press a button and wait for the
 * result; Preparar chains them to leave 6 units in one warehouse and 4 in another. Assertions
 * compare the texts collected in UI.Mensajes and the rows read back through ApiDB.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    public class DepositosTests
    {
        /// <summary>
        /// Time of day to the millisecond followed by a random number from 100 to 998. The product
        /// code is "DEP" plus this suffix and the bar code is "779" plus it, so other tests recover
        /// the suffix with codigo.Substring(3).
        /// </summary>
        private static string Unico() => DateTime.Now.ToString("HHmmssfff") + new Random().Next(100, 999);

        /// <summary>
        /// A product of its own, as the product forms would leave it; returns its code.
        /// </summary>
        private static async Task<string> NuevoProducto(string u)
        {
            // ControlaStock is SI, so entries and moves of this product show up in the stock view;
            // the bar code 779 plus suffix is what J37 types and what J38 finds in the copy and
            // the export.
            await ApiDB.InsertAsync("Productos", new Productos { IdProducto = "DEP" + u, CodigoBarras = "779" + u, Descripcion = "Tornillo " + u, PrecioCosto = 2.5, PrecioPublico = 5, ControlaStock = "SI", Hijos = "NO", Moneda = "PES", VentaPublico = "SI" });
            return "DEP" + u;
        }

        /// <summary>
        /// The grid's current DataSource is kept before the click and the wait ends only when a
        /// different object is assigned, so this works only for searches that bind a new list each
        /// time.
        /// </summary>
        private static async Task Buscar(Button boton, DataGridView dgv)
        {
            object antes = dgv.DataSource;
            boton.PerformClick();
            await UI.Esperar(() => dgv.DataSource != antes);
        }

        /// <summary>
        /// The add-warehouse command takes its name from UI.Entradas, so the name has to be queued
        /// before the menu item is clicked; UI.Hecho then waits for the command to finish.
        /// </summary>
        private static async Task AgregarDeposito(string nombre)
        {
            UI.Entradas.Enqueue(nombre);
            UI.Menu("agregarDepósitoToolStripMenuItem");
            await UI.Hecho();
        }

        private static async Task Ingresar(string codigo, string cantidad, string deposito)
        {
            // Opening waits until the warehouse combo is filled; setting SelectedItem to a value
            // not yet in Items would leave nothing selected.
            var frm = await UI.Abrir<frmIngresarDeposito>("ingresarProductosToolStripMenuItem", f => f.cbDeposito.Items.Count > 0);
            frm.txtCodigo.Text = codigo;
            frm.txtCantidad.Text = cantidad;
            frm.cbDeposito.SelectedItem = deposito;
            await UI.Pulsar(frm.btnGuardar);
            // Cancel is pressed after saving so no entry form remains open when the next helper
            // opens one.
            frm.btnCancelar.PerformClick();
        }

        private static async Task Mover(string codigo, string cantidad, string origen, string destino)
        {
            // The wait is on the destination combo, and the origin is assumed to be filled by the
            // same time.
            var frm = await UI.Abrir<frmMoverProductos>("moverProductosToolStripMenuItem", f => f.cbDestino.Items.Count > 0);
            frm.txtCodigo.Text = codigo;
            frm.txtCantidad.Text = cantidad;
            frm.cbOrigen.SelectedItem = origen;
            frm.cbDestino.SelectedItem = destino;
            await UI.Pulsar(frm.btnMover);
            frm.btnCancelar.PerformClick();
        }

        /// <summary>
        /// Two warehouses of their own, 10 units of a product entered into the first and 4 moved to the second.
        /// </summary>
        private static async Task<(string codigo, string a, string b)> Preparar()
        {
            await Sesion.Iniciar();
            string u = Unico();
            string codigo = await NuevoProducto(u);
            await AgregarDeposito("Central " + u);
            await AgregarDeposito("Sucursal " + u);
            // Entering 10 into Central and then moving 4 to Sucursal leaves 10 − 4 = 6 in Central
            // and 4 in Sucursal; J38, J40 and J41 assert those figures.
            await Ingresar(codigo, "10", "Central " + u);
            await Mover(codigo, "4", "Central " + u, "Sucursal " + u);
            return (codigo, "Central " + u, "Sucursal " + u);
        }

        /// <summary>
        /// Ordering by warehouse name puts Central before Sucursal, which the tuple comparisons in
        /// J41 depend on.
        /// </summary>
        private static Task<List<VistaDeposito>> Stock(string codigo) =>
            ApiDB.QueryAsync<VistaDeposito>("Select * from \"VistaDeposito\" where \"IdProducto\" = @Codigo order by \"Deposito\"", new { Codigo = codigo });

        [Fact]
        public void J36_AgregarDepositoRechazaUnNombreRepetido()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // Earlier messages are cleared so the assertion sees only the two produced here,
                // in order.
                UI.Mensajes.Clear();
                string nombre = "Depósito " + Unico();
                await AgregarDeposito(nombre);
                // The second name differs only in letter case and must be refused. The query below
                // compares with LOWER on both sides and expects a single row that keeps the first
                // spelling.
                await AgregarDeposito(nombre.ToUpper());
                Assert.Equal(new[] { "Actualizar: Depósito agregado correctamente", "Error: El nombre de depósito ingresado ya existe" }, UI.Mensajes);
                var depositos = await ApiDB.QueryAsync<Depositos>("Select * from \"Depositos\" where LOWER(\"Descripcion\") = LOWER(@Nombre)", new { Nombre = nombre });
                Assert.Equal(nombre, Assert.Single(depositos).Descripcion);
            });
        }

        [Fact]
        public void J37_IngresarProductosAgregaUnIngresoAlDeposito()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string u = Unico();
                string codigo = await NuevoProducto(u);
                await AgregarDeposito("Norte " + u);
                // Messages from product and warehouse setup are dropped so only the three button
                // presses are compared.
                UI.Mensajes.Clear();
                var frm = await UI.Abrir<frmIngresarDeposito>("ingresarProductosToolStripMenuItem", f => f.cbDeposito.Items.Count > 0);
                Assert.Contains("Norte " + u, frm.cbDeposito.Items.Cast<string>());
                frm.cbDeposito.SelectedItem = "Norte " + u;
                frm.txtCantidad.Text = "3";
                // The presses try an unknown code, then a zero quantity, then 7,5. The last is
                // read with a comma decimal separator and stored as 7.5. The Single below proves
                // that the two refused attempts wrote no movement.
                frm.txtCodigo.Text = "NOEXISTE" + u;
                await UI.Pulsar(frm.btnGuardar);
                frm.txtCodigo.Text = "779" + u;
                frm.txtCantidad.Text = "0";
                await UI.Pulsar(frm.btnGuardar);
                frm.txtCantidad.Text = "7,5";
                await UI.Pulsar(frm.btnGuardar);
                frm.btnCancelar.PerformClick();
                Assert.Equal(new[] { "Error: El código de producto ingresado no existe", "Error: Ingrese una cantidad mayor a cero", "Depósitos: Se ingresaron 7,5 de Tornillo " + u + " en Norte " + u }, UI.Mensajes);

                var mov = Assert.Single(await ApiDB.QueryAsync<MovimientosDepositos>("Select * from \"MovimientosDepositos\" where \"IdProducto\" = @Codigo", new { Codigo = codigo }));
                // The movement takes the signed-in user admin, today's date and the product's
                // description, besides type, quantity and warehouse.
                Assert.Equal(("INGRESO", 7.5, "Norte " + u, "admin", DateTime.Today, "Tornillo " + u), (mov.TipoMovimiento, mov.Cantidad, mov.Deposito, mov.Usuario, mov.Fecha, mov.Descripcion));
                Assert.Equal(7.5, Assert.Single(await Stock(codigo)).Cantidad);
            });
        }

        [Fact]
        public void J38_VerDepositosBuscaFiltraTotalizaMuestraIngresosCopiaYExporta()
        {
            UI.Ejecutar(async () =>
            {
                var (codigo, a, b) = await Preparar();
                var frm = await UI.Abrir<frmVerDepositos>("verDepósitosToolStripMenuItem", f => UI.Control<ComboBox>(f, "cbDeposito").Items.Count > 2);
                var cbDeposito = UI.Control<ComboBox>(frm, "cbDeposito");
                Assert.Equal("TODOS", cbDeposito.Text);
                frm.txtBuscar.Text = codigo;
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                var filas = (List<VistaDeposito>)frm.DataGridView1.DataSource;
                // Rows are sorted by warehouse before comparing, so the grid's own order does not
                // matter.
                Assert.Equal(new[] { (a, 6.0), (b, 4.0) }, filas.OrderBy(x => x.Deposito).Select(x => (x.Deposito, x.Cantidad)));
                Assert.False(frm.DataGridView1.Columns[0].Visible);

                cbDeposito.SelectedItem = a;
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                Assert.Equal(6.0, Assert.Single((List<VistaDeposito>)frm.DataGridView1.DataSource).Cantidad);
                var resumen = ((List<InfoStock>)frm.dgvInfo.DataSource).Select(x => x.Informacion);
                // With only Central selected the summary shows 1 row, 6 units and the cost value 6
                // × 2.5 = 15, all formatted with a comma decimal separator.
                Assert.Equal(new[] { "1,00", "6,00", "$ 15,00" }, resumen);

                frm.btnCopiar.PerformClick();
                // The copied text has the product code followed by a tab and the bar code, which
                // starts with 779.
                Assert.Contains(codigo + "\t779", Clipboard.GetText());
                // The export is taken to be the only Productos_*.xlsx written since one second
                // before the click. Older files do not match, but two exports inside that window
                // would make Single throw.
                var antes = DateTime.Now.AddSeconds(-1);
                frm.btnExportar.PerformClick();
                string archivo = Directory.GetFiles(Path.Combine(Environment.CurrentDirectory, "Exportaciones"), "Productos_*.xlsx").Single(f => File.GetLastWriteTime(f) >= antes);
                using (var doc = SpreadsheetDocument.Open(archivo, false))
                {
                    var celdas = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>()
                        .Select(r => string.Join("|", r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(c => c.InnerText))).ToList();
                    // The sheet has a header and one data row. Numbers are written as 6 and 2.5,
                    // not with the grid's comma formatting.
                    Assert.Equal(new[] { "IdProducto|CodigoBarras|Descripcion|Deposito|Cantidad|PrecioCosto", codigo + "|779" + codigo.Substring(3) + "|Tornillo " + codigo.Substring(3) + "|" + a + "|6|2.5" }, celdas);
                }

                // The row's incoming movements: the 10 units entered, which cover its 6.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.DataGridView1, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // The click is raised through reflection because OnCellClick is protected. The
                // form then replaces the InfoStock summary in dgvInfo with that row's movements,
                // and that change of type is what the wait detects.
                await UI.Esperar(() => frm.dgvInfo.DataSource is List<MovimientosDepositos>);
                var ingresos = (List<MovimientosDepositos>)frm.dgvInfo.DataSource;
                // Only the entry of 10 into Central is listed; the EGRESO of the 4 moved out does
                // not appear among the incoming movements.
                Assert.Equal(("INGRESO", 10.0, a), (Assert.Single(ingresos).TipoMovimiento, ingresos[0].Cantidad, ingresos[0].Deposito));
                // After the switch, only columns 1 and 5 of the movement grid stay visible.
                Assert.Equal(new[] { 1, 5 }, frm.dgvInfo.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
                frm.btnCopiarInfo.PerformClick();
                Assert.Contains("10", Clipboard.GetText());
                frm.btnCancelar.PerformClick();
            });
        }

        [Fact]
        public void J39_VerStockTotalSumaLosDepositos()
        {
            UI.Ejecutar(async () =>
            {
                var (codigo, a, b) = await Preparar();
                // Two more units into Sucursal make the product's total 6 + 4 + 2 = 12 across both
                // warehouses.
                await Ingresar(codigo, "2", b);
                var frm = await UI.Abrir<frmVerStockTotal>("verStockTotalToolStripMenuItem", f => f.DataGridView1.DataSource != null);
                frm.txtBuscar.Text = codigo;
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                var fila = Assert.Single((List<VistaDeposito>)frm.DataGridView1.DataSource);
                Assert.Equal((codigo, 12.0), (fila.IdProducto, fila.Cantidad));
                // The total view still binds VistaDeposito rows but hides the warehouse column,
                // since one row adds up every warehouse.
                Assert.False(frm.DataGridView1.Columns["Deposito"].Visible);
                frm.btnCancelar.PerformClick();
            });
        }

        [Fact]
        public void J40_VerMovimientosDepositosFiltraPorFechaDepositoYProducto()
        {
            UI.Ejecutar(async () =>
            {
                var (codigo, a, b) = await Preparar();
                var frm = await UI.Abrir<frmBuscarMovimientosDepositos>("verMovimientosDepósitosToolStripMenuItem", f => f.cbDeposito.Text == "TODOS");
                Assert.Equal("TODOS", frm.cbDeposito.Text);
                frm.txtProducto.Text = codigo;
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                var movs = (List<MovimientosDepositos>)frm.DataGridView1.DataSource;
                // A move is stored as two movements, an EGRESO from the origin and an INGRESO into
                // the destination, listed after the first entry of 10.
                Assert.Equal(new[] { ("INGRESO", 10.0, a), ("EGRESO", 4.0, a), ("INGRESO", 4.0, b) }, movs.Select(x => (x.TipoMovimiento, x.Cantidad, x.Deposito)));

                frm.cbDeposito.SelectedItem = b;
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                // Filtering by the destination leaves only the incoming half of the move, whose
                // Observaciones names the origin warehouse.
                Assert.Equal("Movido desde " + a, Assert.Single((List<MovimientosDepositos>)frm.DataGridView1.DataSource).Observaciones);

                // A range that ends yesterday excludes every movement made today, so the list
                // comes back empty rather than null.
                frm.dtDesde.Value = DateTime.Today.AddDays(-10);
                frm.dtHasta.Value = DateTime.Today.AddDays(-1);
                await Buscar(frm.btnBuscar, frm.DataGridView1);
                Assert.Empty((List<MovimientosDepositos>)frm.DataGridView1.DataSource);
                frm.btnCancelar.PerformClick();
            });
        }

        [Fact]
        public void J41_MoverProductosRechazaMasDeLoQueTieneElOrigen()
        {
            UI.Ejecutar(async () =>
            {
                var (codigo, a, b) = await Preparar();
                string u = codigo.Substring(3);
                // The last message is the confirmation of the 4-unit move done in Preparar.
                Assert.Equal("Depósitos: Se movieron 4 de Tornillo " + u + " de " + a + " a " + b, UI.Mensajes.Last());
                // 6,5 exceeds the 6 left in Central and is refused; the next call uses the same
                // warehouse twice and is refused as well.
                await Mover(codigo, "6,5", a, b);
                await Mover(codigo, "1", a, a);
                Assert.Equal(new[] { "Error: El depósito " + a + " tiene 6 de Tornillo " + u + ": no se pueden mover 6,5", "Error: Seleccione depósitos de origen y destino distintos" }, UI.Mensajes.Skip(UI.Mensajes.Count - 2));
                await Mover(codigo, "6", a, b);
                // Moving exactly the 6 available is allowed. Central's row stays in the view with
                // 0 rather than disappearing, and Sucursal has 4 + 6 = 10.
                Assert.Equal(new[] { (a, 0.0), (b, 10.0) }, (await Stock(codigo)).Select(x => (x.Deposito, x.Cantidad)));
            });
        }
    }
}
