/*
 * Drives the Productos menu of the main window through its real forms, clicks buttons in code and
 * checks the result in the database, in grids or in the messages collected by UI.Mensajes. Each
 * test runs inside UI.Ejecutar and makes its own rows with codes from Codigo, so tests do not
 * depend on each other's data. Alta inserts a product directly when the screen under test is a
 * different one. NuevoProducto opens the product form and waits for it to load before typing into
 * it. Where a message appears only after asynchronous work, the test waits for it through Mensaje;
 * validation errors shown during the click itself are checked at once with Assert.Contains.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using Lanrevan.ModelsDB;
using SpreadsheetLight;
using Xunit;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Products and stock (J24-J35), through the Productos menu of the main window.
    /// </summary>
    public class ProductosTests
    {
        /// <summary>
        /// Appends the time down to the millisecond to the prefix, so each run gets new codes;
        /// tests that need two codes give them different prefixes, so both stay distinct even when
        /// made in the same millisecond.
        /// </summary>
        private static string Codigo(string prefijo) => prefijo + DateTime.Now.ToString("HHmmssfff");

        /// <summary>
        /// Reads the product back from the database, or null when there is no row with that
        /// IdProducto.
        /// </summary>
        private static Task<Productos> Producto(string codigo) =>
            ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @codigo", new { codigo });

        /// <summary>
        /// A product made straight in the database, for the tests whose subject is another screen.
        /// </summary>
        private static async Task<Productos> Alta(string codigo, double precio = 100, string moneda = "PES", double stock = 0)
        {
            // Later tests rely on these derived values: barcode "B"+code (J26 and J27 search by
            // it), description "Producto "+code, cost at half the price and wholesale at 90 %, so
            // price 20 gives cost 10 in J31.
            await ApiDB.InsertAsync("Productos", new Productos
            {
                IdProducto = codigo, CodigoBarras = "B" + codigo, Descripcion = "Producto " + codigo, Proveedor = "", Categoria = "", IVA = 21,
                PrecioCosto = precio / 2, PrecioPublico = precio, PrecioMayorista = precio * 0.9, CantStock = stock, ControlaStock = "SI",
                Hijos = "NO", Moneda = moneda, VentaPublico = "SI"
            });
            // Returns the row as read back from the database rather than the object that was
            // inserted.
            return await Producto(codigo);
        }

        private static async Task<frmNvoProducto> NuevoProducto(string codigo, string descripcion)
        {
            var frm = await UI.Abrir<frmNvoProducto>("nuevoProductoToolStripMenuItem");
            // cbHijos showing "NO" means the form has filled in its defaults; the fields below are
            // typed only after that.
            await UI.Esperar(() => frm.cbHijos.Text == "NO");
            frm.txtIdProducto.Text = codigo;
            frm.txtDescripcion.Text = descripcion;
            return frm;
        }

        /// <summary>
        /// Polls until the exact text is among the messages shown, for results that arrive only
        /// after asynchronous saving.
        /// </summary>
        private static Task Mensaje(string texto) => UI.Esperar(() => UI.Mensajes.Contains(texto));

        [Fact]
        public void J24_NuevoProductoEnDolaresYCombo()
        {
            UI.Ejecutar(async () =>
            {
                string dolar = Codigo("D"), combo = Codigo("C");
                // Saving with an empty code and description must be rejected during the click
                // itself, so the error is checked without waiting.
                var frm = await NuevoProducto("", "");
                frm.btnGuardar.PerformClick();
                Assert.Contains("Error: Debe ingresar el código y la descripción del producto", UI.Mensajes);
                frm.txtIdProducto.Text = dolar;
                frm.txtDescripcion.Text = "Teclado importado";
                frm.cbMoneda.SelectedItem = "DOL";
                frm.txtPrecioCosto.Text = "12";
                // The price uses a comma as the decimal separator, so "25,50" is stored as 25.5.
                frm.txtPrecioPublico.Text = "25,50";
                frm.cbControlaStock.SelectedItem = "SI";
                frm.txtCantStock.Text = "3";
                frm.btnGuardar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
                var p = await Producto(dolar);
                Assert.Equal(("DOL", 25.5, 12.0, "SI", 3.0, "NO"), (p.Moneda, p.PrecioPublico, p.PrecioCosto, p.ControlaStock, p.CantStock, p.Hijos));

                frm = await NuevoProducto(combo, "Combo teclado y producto libre");
                frm.cbHijos.SelectedItem = "SI";
                // A component that does not exist blocks the save, and the form stays open so the
                // grid can be corrected.
                frm.dgvHijos.Rows.Add("NOEXISTE" + combo, "1");
                frm.btnGuardar.PerformClick();
                await Mensaje("Error: El componente NOEXISTE" + combo + " no existe o su cantidad no es válida");
                frm.dgvHijos.Rows.Clear();
                frm.dgvHijos.Rows.Add(dolar, "2");
                frm.dgvHijos.Rows.Add("0001", "1");
                frm.btnGuardar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
                Assert.Equal("SI", (await Producto(combo)).Hijos);
                // Components are read ordered by Id, so the stored order must match the order of
                // the grid rows: first the dollar product ×2, then "0001" ×1.
                var hijos = await ApiDB.QueryAsync<ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = @combo order by \"Id\"", new { combo });
                Assert.Equal(new[] { (dolar, 2.0), ("0001", 1.0) }, hijos.Select(h => (h.IdProductoHijo, h.Cantidad)));

                // Reusing the dollar product's code must fail; the count afterwards proves no
                // second row with that IdProducto was written.
                frm = await NuevoProducto(dolar, "Otro con el mismo código");
                frm.btnGuardar.PerformClick();
                await Mensaje("Error: El código de producto ingresado ya existe");
                frm.btnCancelar.PerformClick();
                Assert.Single(await ApiDB.QueryAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @dolar", new { dolar }));
            });
        }

        [Fact]
        public void J24_EtiquetaQrDelProducto()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("Q");
                var frm = await NuevoProducto(codigo, "Auriculares inalámbricos");
                // The barcode is "779" followed by the code without its one-letter prefix.
                frm.txtCodigoBarras.Text = "779" + codigo.Substring(1);
                string pdf = Path.Combine(Environment.CurrentDirectory, "QrProductos", codigo + ".pdf");
                frm.btnImprimirQr.PerformClick();
                frm.btnCancelar.PerformClick();
                // Printing the QR label must show no message, and it writes the PDF named after
                // the product code into the QrProductos folder.
                Assert.Empty(UI.Mensajes);
                Assert.True(File.Exists(pdf));
                // Extracts the PDF's text with the pdftotext tool ("-" sends it to standard
                // output) so the label's content can be checked.
                var texto = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd();
                Assert.Contains("Auriculares inalámbricos", texto);
                Assert.Contains("Escaneá el QR para ver el precio", texto);
            });
        }

        [Fact]
        public void J25_ModificarProducto()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("M"), categoria = "Categoria " + codigo, vendedor = Codigo("vendedor");
                // A profile with ModificarProductos "NO" is made for a fresh user, so the menu
                // must deny access to that session.
                await ApiDB.InsertAsync("Perfiles", new Perfiles { Perfil = "Perfil " + vendedor, ModificarProductos = "NO" });
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = vendedor, Password = "clave", Perfil = "Perfil " + vendedor });
                await Sesion.Ingresar(vendedor, "clave");
                UI.Menu("modificarProductoToolStripMenuItem");
                await Mensaje("Perfil Usuario: No tiene acceso con su perfil de usuario a esta función");

                await Alta(codigo);
                await ApiDB.InsertAsync("Categorias", new Categorias { Descripcion = categoria });
                var bus = await UI.Abrir<frmBuscarProductos>("modificarProductoToolStripMenuItem");
                // Waits for the first load of the list (more than one row) before searching, then
                // for the search to narrow it down to the one product.
                await UI.Esperar(() => bus.dgvProductos.Rows.Count > 1);
                bus.txtBuscar.Text = codigo;
                bus.btnBuscar.PerformClick();
                await UI.Esperar(() => bus.dgvProductos.Rows.Count == 1);
                bus.btnAceptar.PerformClick();

                var frm = await UI.Formulario<frmNvoProducto>();
                // The form fills the code and the category list after opening, so both are awaited
                // before reading or choosing anything.
                await UI.Esperar(() => frm.txtIdProducto.Text == codigo && frm.cbCategoria.Items.Contains(categoria));
                // When modifying, the code cannot be edited and the price is shown with two
                // decimals and a comma, 100 becoming "100,00".
                Assert.True(frm.txtIdProducto.ReadOnly);
                Assert.Equal("100,00", frm.txtPrecioPublico.Text);
                frm.txtPrecioPublico.Text = "150";
                frm.cbCategoria.SelectedItem = categoria;
                frm.btnGuardar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
                var p = await Producto(codigo);
                // The barcode was not touched in the form and must keep the value Alta gave it.
                Assert.Equal((150.0, categoria, "B" + codigo), (p.PrecioPublico, p.Categoria, p.CodigoBarras));
            });
        }

        [Fact]
        public void J26_VerStock()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("S");
                await Alta(codigo, stock: 7);
                var frm = await UI.Abrir<frmStockProductos>("verStockToolStripMenuItem");
                await UI.Esperar(() => frm.dgvStock.Rows.Count > 0);
                // Searches by barcode, not by code, so the stock screen is shown to find products
                // by their barcode.
                frm.txtBuscar.Text = "B" + codigo;
                frm.btnBuscar.PerformClick();
                await UI.Esperar(() => frm.dgvStock.Rows.Count == 1);
                Assert.Equal(7.0, frm.dgvStock.Rows[0].Cells["CantStock"].Value);
                frm.btnCerrar.PerformClick();
            });
        }

        [Fact]
        public void J27_J30_IngresoAStockYSusMovimientos()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("I");
                await Alta(codigo, stock: 3);
                var frm = await UI.Abrir<frmIngresarProducto>("ingresoAStockToolStripMenuItem");
                // Ingresar with no product searched yet must be rejected at once.
                frm.btnIngresar.PerformClick();
                Assert.Contains("Error: Debe seleccionar un producto", UI.Mensajes);
                frm.txtCodigo.Text = "B" + codigo;
                frm.btnBuscar.PerformClick();
                // The label confirms the product found and its stock before the entry: 3.
                await UI.Esperar(() => frm.lblProducto.Text == "Producto " + codigo + " - Stock actual: 3");
                frm.txtCantidad.Text = "5";
                frm.txtObservaciones.Text = "Compra a proveedor";
                frm.btnIngresar.PerformClick();
                // The new stock is the old plus the quantity entered: 3 + 5 = 8.
                await Mensaje("Stock: Se ingresaron 5 unidades de Producto " + codigo + ". Stock actual: 8");
                frm.btnCancelar.PerformClick();
                Assert.Equal(8, (await Producto(codigo)).CantStock);

                var mov = await UI.Abrir<frmBuscarMovimientosStock>("verMoviemientosDeStockToolStripMenuItem");
                mov.btnBuscar.PerformClick();
                await UI.Esperar(() => mov.dgvMovimientos.DataSource is System.Collections.Generic.List<MovimientosStock>);
                var fila = ((System.Collections.Generic.List<MovimientosStock>)mov.dgvMovimientos.DataSource).Single(m => m.IdProducto == codigo);
                // The movement keeps today's date, the quantity, the stock before it (3), the
                // logged user and the observations.
                Assert.Equal((DateTime.Today, 5.0, 3.0, "admin", "Compra a proveedor"), (fila.Fecha, fila.Cantidad, fila.StockAnterior, fila.Usuario, fila.Observaciones));
                // A range of yesterday only leaves out today's movement, so the grid must become
                // empty.
                mov.dtpDesde.Value = mov.dtpHasta.Value = DateTime.Today.AddDays(-1);
                mov.btnBuscar.PerformClick();
                await UI.Esperar(() => mov.dgvMovimientos.Rows.Count == 0);
                mov.btnCerrar.PerformClick();
            });
        }

        [Fact]
        public void J28_AgregarCategoriaRechazaLaRepetida()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string categoria = Codigo("Bebidas ");
                // The category name is queued in UI.Entradas, where the menu action reads its
                // input from.
                UI.Entradas.Enqueue(categoria);
                UI.Menu("agregarCategoriaToolStripMenuItem");
                await Mensaje("Actualizar: Categoria ingresada correctamente");
                // The same name in upper case must be rejected too, so the duplicate check ignores
                // case; the query below counts with lower() on both sides to prove only one row
                // exists.
                UI.Entradas.Enqueue(categoria.ToUpper());
                UI.Menu("agregarCategoriaToolStripMenuItem");
                await Mensaje("Error: La catogoria ingresada ya existe");
                Assert.Single(await ApiDB.QueryAsync<Categorias>("Select * from \"Categorias\" where lower(\"Descripcion\") = lower(@categoria)", new { categoria }));
            });
        }

        [Fact]
        public void J29_ImportarArchivoXls()
        {
            UI.Ejecutar(async () =>
            {
                string existente = Codigo("X"), nuevo = Codigo("N");
                await Alta(existente);
                string archivo = Path.Combine(Environment.CurrentDirectory, existente + ".xlsx");
                var hoja = new SLDocument();
                // Builds a sheet with a header row and four data rows, each meant to test a
                // different import case.
                string[] encabezado = { "IdProducto", "Descripcion", "PrecioPublico", "Moneda", "ControlaStock" };
                for (int c = 0; c < encabezado.Length; c++)
                    hoja.SetCellValue(1, c + 1, encabezado[c]);
                // Row 2 updates an existing product with only the price, given as a number;
                // description and currency are left empty.
                hoja.SetCellValue(2, 1, existente);
                hoja.SetCellValue(2, 3, 99.5);
                hoja.SetCellValue(3, 1, nuevo);
                hoja.SetCellValue(3, 2, "Importado en dólares");
                // Row 3 is a new product whose price is text with a decimal comma, read as 10.25.
                hoja.SetCellValue(3, 3, "10,25");
                hoja.SetCellValue(3, 4, "DOL");
                hoja.SetCellValue(3, 5, "SI");
                // Row 4 has no code and row 5 a price that is not a number; both are skipped.
                hoja.SetCellValue(4, 2, "Sin código");
                hoja.SetCellValue(5, 1, Codigo("Z"));
                hoja.SetCellValue(5, 2, "Precio que no es número");
                hoja.SetCellValue(5, 3, "caro");
                hoja.SaveAs(archivo);

                var frm = await UI.Abrir<frmImportarProductos>("importarArchivoXlsToolStripMenuItem");
                frm.txtArchivo.Text = archivo;
                frm.btnImportar.PerformClick();
                // One new, one updated and two skipped give the summary; the grid still lists all
                // four data rows.
                await Mensaje("Importar: Productos nuevos: 1. Productos actualizados: 1. Filas omitidas: 2.");
                Assert.Equal(4, frm.dgvProductos.Rows.Count);
                frm.btnCerrar.PerformClick();
                File.Delete(archivo);
                var p = await Producto(existente);
                // Empty cells do not overwrite the existing product: its description and its PES
                // currency stay as they were.
                Assert.Equal((99.5, "Producto " + existente, "PES"), (p.PrecioPublico, p.Descripcion, p.Moneda));
                p = await Producto(nuevo);
                // A new product without Hijos in the sheet is saved with "NO".
                Assert.Equal((10.25, "Importado en dólares", "DOL", "SI", "NO"), (p.PrecioPublico, p.Descripcion, p.Moneda, p.ControlaStock, p.Hijos));
            });
        }

        [Fact]
        public void J31_VerStockCompleto()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("V");
                // Stock 4 and cost 10 (half of 20), in dollars, valued at the sale rate: 4 × 10 ×
                // frmInicio.dblPrecioDolarVenta.
                await Alta(codigo, precio: 20, moneda: "DOL", stock: 4);
                var frm = await UI.Abrir<frmVerStockCompleto>("verStockCompletoToolStripMenuItem");
                // The summary grid has three rows once loading ends; its third row labels the
                // value column.
                await UI.Esperar(() => frm.dgvInfo.Rows.Count == 3);
                var fila = frm.dgvStock.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["IdProducto"].Value == codigo);
                Assert.Equal(4 * 10 * frmInicio.dblPrecioDolarVenta, fila.Cells["Valor"].Value);
                Assert.Equal("Valor del stock (Costo × Stock)", frm.dgvInfo.Rows[2].Cells[0].Value);
                frm.btnCerrar.PerformClick();
            });
        }

        [Fact]
        public void J32_Promociones()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("P"), nombre = "Promo " + codigo;
                var p = await Alta(codigo, stock: 10);
                var frm = await UI.Abrir<frmPromociones>("promocionesToolStripMenuItem");
                // cbActiva showing "SI" means the form has loaded its defaults.
                await UI.Esperar(() => frm.cbActiva.Text == "SI");
                frm.txtNombre.Text = nombre;
                frm.dtpDesde.Value = DateTime.Today.AddDays(-1);
                frm.dtpHasta.Value = DateTime.Today.AddDays(10);
                // The promotion has to be saved before products can be added to it.
                frm.btnGuardar.PerformClick();
                await Mensaje("Promociones: Promoción guardada correctamente");
                frm.txtIdProducto.Text = codigo;
                // A 150 % discount is outside 0–100 and must be rejected during the click.
                frm.txtDescuento.Text = "150";
                frm.btnAgregar.PerformClick();
                Assert.Contains("Error: El descuento debe ser un porcentaje entre 0 y 100 y, si controla cantidad, la cantidad mayor a cero", UI.Mensajes);
                frm.txtDescuento.Text = "15";
                // With quantity control on, the quota for the product is 3 units.
                frm.cbControlaCantidad.Text = "SI";
                frm.txtCantidad.Text = "3";
                frm.btnAgregar.PerformClick();
                await UI.Esperar(() => frm.dgvProductos.Rows.Count == 1);
                frm.btnCerrar.PerformClick();

                // The promotions the sale loads (frmVentas.CargarProductosPromociones) include it.
                string hoy = DateTime.Now.ToString("yyyy-MM-dd");
                var vigentes = await ApiDB.QueryAsync<ListaPromociones>("Select * from \"ListaPromociones\" where \"FechaDesde\" <= '" + hoy + "' and \"FechaHasta\" >= '" + hoy + "' and \"Activa\" = 'SI'");
                Assert.Contains(nombre, vigentes.Select(x => x.NombrePromocion));
                var item = (await ApiDB.QueryAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = @nombre", new { nombre })).Single();
                Assert.Equal((codigo, 15.0, "SI", 3.0), (item.IdProducto, item.PorcentajeDescuento, item.ControlaCantidad, item.Cantidad));

                // Sold in Nueva Venta: 15 % off within the quota, which the payment uses up; past what is left, no discount.
                var venta = await VentasTests.AbrirVenta();
                await VentasTests.Escanear(venta, p);
                await VentasTests.Escanear(venta, p);
                // Two units at 100 with 15 % off: 2 × 100 × 0.85 = 170.
                Assert.Equal((2.0, 15.0, 170.0), (VentasTests.Linea(venta, p).Cantidad, VentasTests.Linea(venta, p).Descuento, VentasTests.Linea(venta, p).ImpTotal));
                await VentasTests.AbrirPago(venta);
                await UI.Pulsar(venta.btnPagar);
                // Paying uses up the quota: 3 − 2 leaves 1.
                Assert.Equal(1.0, (await ApiDB.QueryFirstOrDefaultAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"IdProductosPromociones\" = @Id", new { Id = item.IdProductosPromociones })).Cantidad);
                // The sold line is recorded under the promotion with its quantity, discount and
                // total.
                var vendido = (await ApiDB.QueryAsync<ItemPromociones>("Select * from \"ItemPromociones\" where \"NombrePromocion\" = @nombre", new { nombre })).Single();
                Assert.Equal((codigo, 2.0, 15.0, 170.0), (vendido.IdProducto, vendido.Cantidad, vendido.Descuento, vendido.Total));
                // The next scan stays within the remaining quota of 1 and keeps the 15 %; a second
                // scan goes past it, so the line loses the discount and the warning is the last
                // message shown.
                await VentasTests.Escanear(venta, p);
                Assert.Equal(15.0, VentasTests.Linea(venta, p).Descuento);
                await VentasTests.Escanear(venta, p);
                Assert.Equal(0.0, VentasTests.Linea(venta, p).Descuento);
                Assert.Equal("Atención: El producto " + p.Descripcion + " supera la cantidad de promoción aplicable", UI.Mensajes.Last());
                venta.Close();
            });
        }

        [Fact]
        public void J34_J33_DescargarProductosALocalYPreciosLocal()
        {
            UI.Ejecutar(async () =>
            {
                string codigo = Codigo("L"), resto = Codigo("E");
                await Alta(codigo, precio: 1234.5);
                // Three sales of 0,1 out of 0,3 leave a stock whose text has an exponent (5,55E-17).
                await Alta(resto, stock: 0.3 - 0.1 - 0.1 - 0.1);
                await Sesion.Iniciar();
                UI.Menu("subirProductosALaWebToolStripMenuItem");
                await Mensaje("Actualizar: Tabla Productos actualizada correctamente en local");
                // The tiny remainder must reach the local database as 0.
                Assert.Equal(0, FuncionesLocal.Conn.ExecuteScalar<double>("SELECT \"CantStock\" FROM \"Productos\" WHERE \"IdProducto\" = @resto", new { resto }));

                var frm = await UI.Abrir<frmBuscarProductosLocal>("preciosLocalToolStripMenuItem");
                // Searching in lower case still finds the code, so the local search ignores case.
                frm.txtBuscar.Text = codigo.ToLower();
                frm.btnBuscar.PerformClick();
                Assert.Equal(1, frm.dgvProductos.Rows.Count);
                // The local price is shown with a dot for thousands and a comma for decimals:
                // 1234.5 becomes "1.234,50".
                Assert.Equal("1.234,50", frm.dgvProductos.Rows[0].Cells["PrecioPublico"].FormattedValue);
                frm.btnCerrar.PerformClick();
            });
        }

        [Fact]
        public void J35_ActualizarRemoto()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                UI.Menu("actualizarRemotoToolStripMenuItem");
                await Mensaje("Productos: No tiene vinculada ninguna lista remota de productos, consulte con su administrador");

                string codigo = Codigo("R"), lista = "Lista" + codigo;
                await Alta(codigo);
                // The remote list is a JSON file in the stubs server folder, four levels above the
                // test binaries, under a subfolder named by FuncionesApi.ClaveApi.
                string carpeta = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Servidor", "Listas", FuncionesApi.ClaveApi));
                Directory.CreateDirectory(carpeta);
                // The second product in the list does not exist locally, so only one product can
                // be updated.
                File.WriteAllText(Path.Combine(carpeta, lista + ".json"), "[{\"IdProducto\":\"" + codigo + "\",\"Descripcion\":\"Remoto\",\"PrecioCosto\":60,\"PrecioPublico\":120.5,\"PrecioMayorista\":110}," +
                    "{\"IdProducto\":\"OTRO" + codigo + "\",\"Descripcion\":\"No está en el local\",\"PrecioCosto\":1,\"PrecioPublico\":2,\"PrecioMayorista\":3}]");
                var parametro = await ApiDB.QueryFirstOrDefaultAsync<Parametros>("Select * from \"Parametros\" where \"Nombre\" = 'ActualizaProductos'");
                try
                {
                    // The list name is stored in the ActualizaProductos parameter and reloaded
                    // with CargarParametros, so the screen opened next reads the new value.
                    parametro.Parametro = lista;
                    await ApiDB.UpdateAsync("Parametros", "IdParametros", parametro);
                    await frmLogin.CargarParametros();
                    var frm = await UI.Abrir<frmActualizarProductos>("actualizarRemotoToolStripMenuItem");
                    // Both products of the remote list are shown before updating.
                    await UI.Esperar(() => frm.dgvProductos.Rows.Count == 2);
                frm.btnActualizar.PerformClick();
                    await Mensaje("Productos: Se actualizaron los precios de 1 productos");
                    frm.btnCerrar.PerformClick();
                    var p = await Producto(codigo);
                    // The three prices come from the list, while the description keeps its local
                    // value.
                    Assert.Equal((60.0, 120.5, 110.0, "Producto " + codigo), (p.PrecioCosto, p.PrecioPublico, p.PrecioMayorista, p.Descripcion));
                }
                finally
                {
                    // Runs even if an assertion fails: sets the parameter to "NO" again, reloads
                    // it and deletes the list file, so later tests see no linked list.
                    parametro.Parametro = "NO";
                    await ApiDB.UpdateAsync("Parametros", "IdParametros", parametro);
                    await frmLogin.CargarParametros();
                    File.Delete(Path.Combine(carpeta, lista + ".json"));
                }
            });
        }
    }
}
