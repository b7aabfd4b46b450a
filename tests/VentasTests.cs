/*
 * Exercises the sale screen from the menu with products and clients created on the fly. It covers
 * scanning and search, grid edits, price lists, stock rules, discounts and rounding, mixed
 * payments, pre-sales and quotes, checking both the screen and the rows written. The internal
 * helpers are shared with the ticket and user tests: NuevoProducto and NuevoCliente insert rows
 * with unique codes, and AbrirVenta opens a new sale form. Escanear, Escribir and Clic raise the
 * control events a user would, and Numeradores gives the counters that locate what a payment
 * created. Tests that change VenderSinStock put it back in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Nueva Venta (J3, J4, J5, J7, J8) through the sale screen, and the rules it rests on.
    /// </summary>
    public class VentasTests
    {
        /// <summary>
        /// Shared by products and clients, so every code made in a run is distinct; prefijo keeps
        /// them apart from earlier runs.
        /// </summary>
        private static int contador;
        /// <summary>
        /// Time of day the class was first used, such as V143005, prefixed to every code.
        /// </summary>
        private static readonly string prefijo = "V" + DateTime.Now.ToString("HHmmss");

        internal static async Task<Productos> NuevoProducto(double precio, double stock, string controla = "SI", string hijos = "NO", string categoria = "", string moneda = "PES")
        {
            // Codes run prefijo-001, prefijo-002 and so on; the barcode and description derive
            // from them, so tests can scan and search by them.
            string codigo = prefijo + "-" + (++contador).ToString("000");
            // Prices are fixed ratios of precio: cost at half and wholesale at 80%. With 100 that
            // gives cost 50 and wholesale 80, which J3 checks.
            var p = new Productos { IdProducto = codigo, CodigoBarras = "CB" + codigo, Descripcion = "Producto " + codigo, Proveedor = "Prov", Categoria = categoria, IVA = 21,
                PrecioCosto = precio / 2, PrecioPublico = precio, PrecioMayorista = precio * 0.8, CantStock = stock, ControlaStock = controla, Hijos = hijos, Moneda = moneda, VentaPublico = "SI" };
            await ApiDB.InsertAsync("Productos", p);
            return p;
        }

        /// <summary>
        /// Defaults make a general-public Consumidor Final client; the row is read back because the
        /// inserted object does not carry IdClientes, which J3 and J5 compare.
        /// </summary>
        internal static async Task<Clientes> NuevoCliente(string facturacion = "Consumidor Final", string documento = "20123456789", string tipo = "Publico General")
        {
            var c = new Clientes { CodCliente = prefijo + "-C" + (++contador).ToString("000"), DescCliente = "Cliente " + prefijo + " " + contador, Documento = documento,
                Direccion = "Calle 1", Facturacion = facturacion, TipoCliente = tipo, Saldo = 0 };
            await ApiDB.InsertAsync("Clientes", c);
            return await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = @Cod", new { Cod = c.CodCliente });
        }

        internal static Task<Productos> Producto(Productos p)
        {
            return ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @Cod", new { Cod = p.IdProducto });
        }

        internal static Task<Numeradores> Numeradores()
        {
            // Reads the first counters row; tests compare IdVenta and Remito before and after an
            // action to tell whether a sale, pre-sale or quote was numbered.
            return ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");
        }

        /// <summary>
        /// Callers set NO to enforce stock and put SI back in a finally block; the reload after the
        /// update is what the screen is expected to read.
        /// </summary>
        private static async Task VenderSinStock(string valor)
        {
            var p = await ApiDB.QueryFirstOrDefaultAsync<Parametros>("Select * from \"Parametros\" where \"Nombre\" = @Nombre", new { Nombre = "VenderSinStock" });
            p.Parametro = valor;
            await ApiDB.UpdateAsync("Parametros", "IdParametros", p);
            await frmLogin.CargarParametros();
        }

        /// <summary>
        /// Raises a control's event as the user's key, click or focus change would.
        /// </summary>
        internal static void Disparar(Control control, string metodo, EventArgs e)
        {
            // Looks up a non-public instance method taking exactly the argument's runtime type,
            // such as OnKeyPress(KeyPressEventArgs), and calls it; if there is none, GetMethod
            // returns null and the call throws.
            control.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        internal static Task Clic(DataGridView grilla, int fila, int columna, string evento = "OnCellClick")
        {
            // CurrentCell is set first so that handlers reading the current cell see the clicked
            // one; the event arguments take the column before the row.
            grilla.CurrentCell = grilla.Rows[fila].Cells[columna];
            UI.Publicar(() => Disparar(grilla, evento, new DataGridViewCellEventArgs(columna, fila)));
            return UI.Hecho();
        }

        internal static void Escribir(TextBox caja, string texto)
        {
            // Leave is raised after the text is set, as when the user tabs out; the total checks
            // that follow depend on it.
            caja.Text = texto;
            Disparar(caja, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Opens Nueva Venta from the menu, in the admin's session, or in the session open when admin is false.
        /// </summary>
        internal static async Task<frmVentas> AbrirVenta(bool admin = true)
        {
            if (admin)
                await Sesion.Iniciar();
            // A failed test may have left its sale open.
            foreach (var anterior in Application.OpenForms.OfType<frmVentas>().ToList())
                anterior.Close();
            UI.Menu("nuevaVentaToolStripMenuItem");
            var frm = await UI.Formulario<frmVentas>();
            await UI.Hecho();
            // The seller box must show the logged-in user.
            Assert.Equal(frmLogin.itemUsuario.Usuario, frm.Vendedor.Text);
            return frm;
        }

        internal static Task Escanear(frmVentas frm, Productos p)
        {
            frm.txtCodBarras.Text = p.CodigoBarras;
            // '\r' is the Enter key a scanner sends after the code.
            UI.Publicar(() => Disparar(frm.txtCodBarras, "OnKeyPress", new KeyPressEventArgs('\r')));
            return UI.Hecho();
        }

        internal static Models.ItemsVenta Linea(frmVentas frm, Productos p)
        {
            // Null when the product has no line; repeated scans raise one line's quantity instead
            // of adding another, as J3 checks.
            return frm.lstItemsVenta.SingleOrDefault(x => x.Codigo == p.IdProducto);
        }

        internal static async Task ElegirCliente(frmVentas frm, Clientes c)
        {
            UI.Publicar(() => frm.btnBuscarCliente.PerformClick());
            var picker = await UI.Formulario<frmClientes>();
            // Searched in lower case, so the client search must ignore case.
            picker.txtBuscar.Text = c.CodCliente.ToLower();
            await UI.Esperar(() => picker.dgvClientes.Rows.Count == 1);
            // A double click on row 0, column 1 of the single filtered row picks the client.
            Disparar(picker.dgvClientes, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
            await UI.Hecho();
            Assert.Equal(c.DescCliente, frm.LblDescClie.Text);
        }

        internal static async Task AbrirPago(frmVentas frm)
        {
            frm.btnPagar.PerformClick();
            await UI.Hecho();
            Assert.True(frm.GroupPagar.Visible && frm.btnPagar.Enabled);
        }

        /// <summary>
        /// What a shell command ({0}: the quoted path of a document in Facturas) prints; by default the text of the PDF.
        /// </summary>
        internal static string TextoPdf(string nombre, string orden = "pdftotext -layout {0} -")
        {
            // Documents are looked for in Facturas under the application folder; if the file is
            // absent the assertion fails with the path as its message.
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Facturas", nombre);
            Assert.True(File.Exists(ruta), ruta);
            // The path is single-quoted inside the command and the whole command double-quoted for
            // sh -c; by default pdftotext sends its layout text to standard output.
            var proceso = Process.Start(new ProcessStartInfo("sh", "-c \"" + string.Format(orden, "'" + ruta + "'") + "\"") { RedirectStandardOutput = true, UseShellExecute = false });
            string texto = proceso.StandardOutput.ReadToEnd();
            proceso.WaitForExit();
            return texto;
        }

        [Fact]
        public void J3_NuevaVentaArmaLaVentaYSeCancela()
        {
            UI.Ejecutar(async () =>
            {
                var a = await NuevoProducto(100, 10);
                var b = await NuevoProducto(200, 10);
                var c = await NuevoProducto(50, 10);
                var cliente = await NuevoCliente();
                var frm = await AbrirVenta();
                var lista = UI.Campo<DataGridView>(frm, "dgvProductos");

                await Escanear(frm, a);
                // One scan of a at the public price of 100.
                Assert.Equal("100,00", frm.TxtTotal.Text);
                frm.txtBuscar.Text = b.Descripcion;
                await UI.Hecho();
                // Typing the description filters the search grid down to b alone.
                Assert.Equal(b.IdProducto, lista.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                await Clic(lista, 0, 1, "OnCellDoubleClick");
                // Adding from the search list clears the search box.
                Assert.Equal("", frm.txtBuscar.Text);
                int fila = lista.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == c.IdProducto).Index;
                await Clic(lista, fila, 1, "OnCellDoubleClick");
                await Escanear(frm, a);
                Assert.Equal(new[] { a.IdProducto, b.IdProducto, c.IdProducto }, frm.lstItemsVenta.Select(x => x.Codigo));
                Assert.Equal(2, Linea(frm, a).Cantidad);
                // The price cell is shown in the current culture's currency format.
                Assert.Equal(100d.ToString("c"), frm.dgvItems.Rows[0].Cells[3].FormattedValue);

                // Line edits through the grid: quantity, price, discount and surcharge of b; c deleted.
                foreach (var (columna, valor) in new[] { (2, "3"), (3, "250"), (5, "10"), (6, "20") })
                {
                    UI.Entradas.Enqueue(valor);
                    await Clic(frm.dgvItems, 1, columna);
                }
                var lb = Linea(frm, b);
                // The percentages apply one after the other: 250 less 10% is 225, and 20% more is
                // 270 per unit.
                Assert.Equal(new double[] { 3, 250, 10, 20, 270 }, new[] { lb.Cantidad, lb.ImpOrig, lb.Descuento, lb.Recargo, Math.Round(lb.ImpUnit, 6) });
                // Column 7 deletes the line.
                await Clic(frm.dgvItems, 2, 7);
                Assert.Null(Linea(frm, c));
                // 2 × 100 for a plus 3 × 270 for b gives 1.010,00 over five units, and 10% off
                // then gives 909,00.
                Assert.Equal(("1.010,00", "5"), (frm.TxtSubTot.Text, frm.TxtCantidad.Text));
                Escribir(frm.TxtDesc, "10");
                Assert.Equal("909,00", frm.TxtTotal.Text);

                // Price lists: a change clears the sale; new lines take the list's price.
                frm.rbMayorista.Checked = true;
                await UI.Hecho();
                Assert.Empty(frm.lstItemsVenta);
                await Escanear(frm, a);
                Assert.Equal((80d, "Mayorista"), (Linea(frm, a).ImpOrig, Linea(frm, a).TipoVenta));
                frm.rbCosto.Checked = true;
                await UI.Hecho();
                await Escanear(frm, a);
                Assert.Equal((50d, "Costo"), (Linea(frm, a).ImpOrig, Linea(frm, a).TipoVenta));

                // A general-public client brings the public list back.
                await ElegirCliente(frm, cliente);
                Assert.Equal(cliente.IdClientes, frm.ItemCliente.IdClientes);
                Assert.Equal((true, "Saldo: $ 0,00"), (frm.rbPublico.Checked, frm.lblSaldo.Text));

                // Yes answers the cancel confirmation, whose text is checked once the form has
                // closed.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                await UI.Pulsar(frm.btnCancelar);
                await UI.Esperar(() => frm.IsDisposed);
                Assert.Contains("Cancelar Venta: Esta seguro que quiere cancelar?", UI.Mensajes);
            });
        }

        [Fact]
        public void J4_SinStockSeRechazaYSeOfreceComoDevolucion()
        {
            UI.Ejecutar(async () =>
            {
                var sinStock = await NuevoProducto(300, 0);
                var frm = await AbrirVenta();
                // Stock is enforced after the form opens, and finally puts SI back even if an
                // assertion fails.
                await VenderSinStock("NO");
                try
                {
                    // Yes accepts the offer to add the product as a return.
                    UI.Preguntas.Enqueue(DialogResult.Yes);
                    await Escanear(frm, sinStock);
                    Assert.Equal(new[] { "Error: El producto " + sinStock.Descripcion + " no posee stock para la cantidad solicitada",
                        "Devolución: Desea agregar el producto como devolución?" }, UI.Mensajes);
                    // A return is a line of quantity -1, so the total becomes -300,00.
                    Assert.Equal(-1, Linea(frm, sinStock).Cantidad);
                    Assert.Equal("-300,00", frm.TxtTotal.Text);
                }
                finally
                {
                    await VenderSinStock("SI");
                }
                frm.Close();
            });
        }

        [Fact]
        public void J5_VentaManualConEfectivoTarjetaYCuentaCorriente()
        {
            UI.Ejecutar(async () =>
            {
                string tarjeta = "VISA " + prefijo;
                // An enabled card named with the run prefix, so it can be found in the entity
                // list.
                await ApiDB.InsertAsync("TarjetasCredito", new TarjetasCredito { Descripcion = tarjeta, Habilitada = "SI", AutoInteres = "NO" });
                var f = await NuevoProducto(1000, 5);
                var g = await NuevoProducto(500, 5);
                var cliente = await NuevoCliente();
                var antes = await Numeradores();
                var frm = await AbrirVenta();

                // Cash and a credit card: 1000 by card, 600 given in cash for the remaining 500.
                await Escanear(frm, f);
                await Escanear(frm, g);
                Assert.Equal("1.500,00", frm.TxtTotal.Text);
                await AbrirPago(frm);
                Assert.Equal("1.500,00", frm.PTotal.Text);
                await UI.Pulsar(frm.btnTarjetas);
                Assert.True(frm.GroupTarjeta.Visible);
                // The card panel opens as Credito, proposing the whole 1500.
                Assert.Equal(("Credito", "1500"), (frm.TipoTarjeta.Text, frm.TImporte.Text));
                Assert.Contains(tarjeta, frm.Entidad.Items.Cast<string>());
                frm.Entidad.Text = tarjeta;
                frm.TImporte.Text = "1000";
                frm.CuponNumero.Text = "4321";
                frm.Cuotas.Text = "3";
                frm.btnTarjIngresar.PerformClick();
                // After 1000 by card, 500 remains; 600 in cash leaves -100, the change.
                Assert.Equal(("1000", "500"), (frm.TxtTarjeta.Text, frm.TxtResto.Text));
                Escribir(frm.TxtEfect, "600");
                Assert.Equal("-100", frm.TxtResto.Text);
                await UI.Pulsar(frm.btnPagar);
                // Paying clears the screen for the next sale.
                Assert.Equal((false, 0, "0,00"), (frm.GroupPagar.Visible, frm.lstItemsVenta.Count, frm.TxtTotal.Text));

                long id = antes.IdVenta + 1;
                var despues = await Numeradores();
                // The sale took the next IdVenta and the next remito number.
                Assert.Equal((id, antes.Remito + 1), (despues.IdVenta, despues.Remito));
                var venta = await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", new { Id = id });
                // Stored as a manual sale numbered 0- plus the remito, by admin, on the public
                // list, with no client.
                Assert.Equal((1500d, "Manual", "0-" + despues.Remito, "admin", "Publico", ""), (venta.Total, venta.TipoFactura, venta.NumeroFactura, venta.Usuario, venta.TipoVenta, venta.Cliente));
                var items = await ApiDB.QueryAsync<ItemVentas>("Select * from \"ItemVentas\" where \"IdVenta\" = @Id order by \"Total\"", new { Id = id });
                Assert.Equal(new[] { g.IdProducto, f.IdProducto }, items.Select(x => x.IdProducto));
                // The items are ordered by Total, so items[1] is f, sold at 1000 with a cost of
                // 500.
                Assert.Equal((1000d, 500d), (items[1].PrecioVenta, items[1].PrecioCompra));
                var pagos = await ApiDB.QueryAsync<PagoVentas>("Select * from \"PagoVentas\" where \"IdVenta\" = @Id order by \"Importe\"", new { Id = id });
                // Only 500 of the 600 in cash is stored, the amount actually applied. The card
                // payment keeps its instalments, coupon and entity, where the cash payment has
                // dashes.
                Assert.Equal(new[] { "Efectivo 500 - - -", "Credito 1000 3 4321 " + tarjeta }, pagos.Select(x => x.Tipo + " " + x.Importe + " " + x.Cuotas + " " + x.NroOperacion + " " + x.Entidad));
                var caja = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id order by \"Ingreso\"", new { Id = id });
                // The cash goes to Efectivo and the card to Banco, neither one closed yet.
                Assert.Equal(new[] { "Efectivo 500 NO", "Banco 1000 NO" }, caja.Select(x => x.TipoCaja + " " + x.Ingreso + " " + x.Cierre));
                // One unit of each is left out of 5.
                Assert.Equal((4d, 4d), ((await Producto(f)).CantStock, (await Producto(g)).CantStock));
                // The remito PDF is named Manual_0_0- plus the remito number.
                string remito = TextoPdf("Manual_0_0-" + despues.Remito + ".pdf");
                Assert.Contains("Remito", remito);
                Assert.Contains(f.Descripcion, remito);
                Assert.Contains("1.500,00", remito);

                // A client's sale: 400 on current account, 600 in cash.
                await ElegirCliente(frm, cliente);
                await Escanear(frm, f);
                await AbrirPago(frm);
                frm.btnCuentaCorriente.PerformClick();
                // The current account needs a client, chosen above, and it proposes the full 1000.
                Assert.Equal((true, "1000"), (frm.groupCtaCte.Visible, frm.txtImporteCtaCte.Text));
                frm.txtImporteCtaCte.Text = "400";
                frm.btnIngresarCtaCte.PerformClick();
                Escribir(frm.TxtEfect, "600");
                // 400 on account and 600 in cash settle the 1000 exactly.
                Assert.Equal(("400", "0"), (frm.TxtCC.Text, frm.TxtResto.Text));
                await UI.Pulsar(frm.btnPagar);
                // After paying, the screen returns to the general client.
                Assert.Equal("Venta Cliente General", frm.LblDescClie.Text);

                id++;
                Assert.Equal(cliente.CodCliente, (await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", new { Id = id })).Cliente);
                pagos = await ApiDB.QueryAsync<PagoVentas>("Select * from \"PagoVentas\" where \"IdVenta\" = @Id order by \"Importe\"", new { Id = id });
                Assert.Equal(new[] { "CuentaCorriente 400", "Efectivo 600" }, pagos.Select(x => x.Tipo + " " + x.Importe));
                var cuenta = (await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdVenta\" = @Id", new { Id = id })).Single();
                Assert.Equal(("Egreso", 400d, cliente.IdClientes), (cuenta.Tipo, cuenta.Importe, cuenta.IdClientes));
                caja = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"IdVenta\" = @Id", new { Id = id });
                // Only the cash reaches the cash register; the 400 is an Egreso on the client's
                // account and leaves the balance at -400.
                Assert.Equal("Efectivo 600", caja.Single().TipoCaja + " " + caja.Single().Ingreso);
                Assert.Equal(-400, (await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @Id", new { Id = cliente.IdClientes })).Saldo);
                // f is down to 3 after two sales.
                Assert.Equal(3, (await Producto(f)).CantStock);
                frm.Close();
            });
        }

        [Fact]
        public void J7_PreventaSeGuardaAunqueUnPagoAnteriorFallara()
        {
            UI.Ejecutar(async () =>
            {
                var h = await NuevoProducto(700, 5);
                // An empty document, which makes the fiscal payment fail.
                var inscripto = await NuevoCliente("IVA Responsable Inscripto", "");
                var antes = await Numeradores();
                var frm = await AbrirVenta();
                await ElegirCliente(frm, inscripto);
                await Escanear(frm, h);
                await Escanear(frm, h);

                // A fiscal payment for a Responsable Inscripto without a document fails before AFIP.
                await AbrirPago(frm);
                frm.RFiscal.Checked = true;
                await UI.Pulsar(frm.btnPagar);
                Assert.StartsWith("Error: Error, el cliente es Responsable Inscripto", UI.Mensajes.Single());
                // The failed payment leaves the counter untouched.
                Assert.Equal(antes.IdVenta, (await Numeradores()).IdVenta);
                frm.btnCancelar.PerformClick();
                // Cancelling the payment panel keeps both units, 2 × 700.
                Assert.Equal("1.400,00", frm.TxtTotal.Text);

                await UI.Pulsar(UI.Campo<Button>(frm, "btnPreventa"));
                await UI.Esperar(() => frm.IsDisposed);
                // A pre-sale takes the next IdVenta as its own id.
                long id = antes.IdVenta + 1;
                var preventa = await ApiDB.QueryFirstOrDefaultAsync<Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = @Id", new { Id = id });
                Assert.Equal((inscripto.CodCliente, 1400d, "PENDIENTE", "Publico", "admin"), (preventa.Cliente, preventa.Total, preventa.Estado, preventa.TipoVenta, preventa.Usuario));
                var item = (await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = @Id", new { Id = id })).Single();
                Assert.Equal((h.IdProducto, 2d, 1400d), (item.IdProducto, item.Cantidad, item.Total));
                // The pre-sale takes stock: 5 less 2.
                Assert.Equal(3, (await Producto(h)).CantStock);
                // Its PDF is named Manual_0_ plus the pre-sale's number.
                Assert.Contains(h.Descripcion, TextoPdf("Manual_0_" + preventa.NumeroFactura + ".pdf"));
            });
        }

        [Fact]
        public void J8_PresupuestoSeImprimeSinTocarStockNiVentas()
        {
            UI.Ejecutar(async () =>
            {
                var p = await NuevoProducto(450, 5);
                var d = await NuevoProducto(10, 5, moneda: "DOL");
                var antes = await Numeradores();
                var frm = await AbrirVenta();
                await Escanear(frm, p);
                await Escanear(frm, d);
                await UI.Pulsar(UI.Campo<Button>(frm, "btnImpPresupuesto"));
                // A quote's file uses the next remito number, yet neither the sale counter nor the
                // stock moves.
                string texto = TextoPdf("Presupuesto_0_0-" + (antes.Remito + 1) + ".pdf");
                Assert.Contains("Presupuesto", texto);
                Assert.Contains(p.Descripcion, texto);
                // The dollar line prints in pesos at the sale rate, and the screen keeps its dollar price.
                string pesos = (10 * frmInicio.dblPrecioDolarVenta).ToString("#,0.00");
                Assert.Matches(d.Descripcion + @"\s+1\s+" + Regex.Escape(pesos) + @"\s+" + Regex.Escape(pesos), texto);
                Assert.Equal(10, Linea(frm, d).ImpUnit);
                Assert.Equal(antes.IdVenta, (await Numeradores()).IdVenta);
                Assert.Equal(5, (await Producto(p)).CantStock);
                // Both lines stay on screen after printing.
                Assert.Equal(2, frm.lstItemsVenta.Count);
                frm.Close();
            });
        }

        [Fact]
        public void Totales_DescuentosRecargosYRedondeoEnOrden()
        {
            UI.Ejecutar(async () =>
            {
                var p = await NuevoProducto(1000, 5);
                var frm = await AbrirVenta();
                await Escanear(frm, p);
                // The steps apply in order: percentage discount, percentage surcharge on the
                // discounted amount, fixed discount, fixed surcharge, then rounding to a whole
                // peso.
                Escribir(frm.TxtDesc, "10");
                Assert.Equal("900,00", frm.TxtTotal.Text);
                Escribir(frm.TxtRec, "5");
                Assert.Equal("945,00", frm.TxtTotal.Text);
                Escribir(frm.ImpDesc1, "45");
                // 945 − 45 = 900, then + 0,40 = 900,40.
                Assert.Equal("900,00", frm.TxtTotal.Text);
                Escribir(frm.ImpRec1, "0,4");
                Assert.Equal("900,40", frm.TxtTotal.Text);
                // Rounding takes 900,40 down to 900,00 and shows an adjustment of -0,40; with 0,60
                // it goes up to 901,00, an adjustment of +0,40.
                frm.CheckRedo.Checked = true;
                Assert.Equal(("900,00", "-0,40"), (frm.TxtTotal.Text, frm.TxtRedondeo.Text));
                Escribir(frm.ImpRec1, "0,6");
                Assert.Equal(("901,00", "0,40"), (frm.TxtTotal.Text, frm.TxtRedondeo.Text));
                // A non-numeric discount is reset to 0: 1000 + 5% = 1050, − 45 + 0,60 = 1005,60,
                // rounded to 1.006,00.
                Escribir(frm.TxtDesc, "x");
                Assert.Equal(("0", "1.006,00"), (frm.TxtDesc.Text, frm.TxtTotal.Text));
                frm.CheckRedo.Checked = false;
                Assert.Equal("0", frm.TxtRedondeo.Text);
                // Clears the lines, leaving a subtotal of 0,00 and no units.
                frm.btnAnularVta.PerformClick();
                Assert.Equal(("0,00", "0"), (frm.TxtSubTot.Text, frm.TxtCantidad.Text));
                frm.Close();
            });
        }

        [Fact]
        public void Stock_CombosCantidadesYControlAlPagar()
        {
            UI.Ejecutar(async () =>
            {
                var hijo = await NuevoProducto(10, 1);
                // A bundle without its own stock control but with children; each unit needs two of
                // hijo, which has only one in stock.
                var combo = await NuevoProducto(100, 0, "NO", "SI");
                await ApiDB.InsertAsync("ProductosHijo", new ProductosHijo { IdProducto = combo.IdProducto, IdProductoHijo = hijo.IdProducto, Cantidad = 2 });
                var m = await NuevoProducto(80, 2);
                var antes = await Numeradores();
                var frm = await AbrirVenta();
                // Enforced after opening and restored in finally.
                await VenderSinStock("NO");
                try
                {
                    // A bundle whose component lacks stock is refused; the return is declined.
                    UI.Preguntas.Enqueue(DialogResult.No);
                    await Escanear(frm, combo);
                    Assert.Equal("Error: El producto " + hijo.Descripcion + " no posee stock para la cantidad solicitada", UI.Mensajes[0]);
                    Assert.Empty(frm.lstItemsVenta);

                    // A quantity above the stock is refused in the grid; a second scan within it is taken.
                    await Escanear(frm, m);
                    // 5 is more than the 2 in stock, so the grid keeps quantity 1. This makes
                    // three messages: the bundle's error and return question, plus this refusal.
                    UI.Entradas.Enqueue("5");
                    await Clic(frm.dgvItems, 0, 2);
                    Assert.Equal(1, Linea(frm, m).Cantidad);
                    Assert.Equal(3, UI.Mensajes.Count);
                    // A second scan, 2 of the 2 in stock, is accepted.
                    await Escanear(frm, m);
                    Assert.Equal(2, Linea(frm, m).Cantidad);

                    // Stock sold elsewhere meanwhile: the payment is refused and nothing is written.
                    var actual = await Producto(m);
                    actual.CantStock = 1;
                    await ApiDB.UpdateAsync("Productos", "Id", actual);
                    await AbrirPago(frm);
                    await UI.Pulsar(frm.btnPagar);
                    // Payment checks the stock again and refuses; no sale number is used and the
                    // stock stays at 1.
                    Assert.Equal("Error: Error: Stock insuficiente. Vuelva a cargar la venta.", UI.Mensajes.Last());
                    Assert.Equal(antes.IdVenta, (await Numeradores()).IdVenta);
                    Assert.Equal(1, (await Producto(m)).CantStock);
                }
                finally
                {
                    await VenderSinStock("SI");
                }
                frm.Close();
            });
        }

        [Fact]
        public void Pago_ElRestoLimitaYRecalculaLosPagos()
        {
            UI.Ejecutar(async () =>
            {
                var p = await NuevoProducto(1000, 5);
                var antes = await Numeradores();
                var frm = await AbrirVenta();
                await Escanear(frm, p);
                await AbrirPago(frm);
                // 300 in cash out of 1000 leaves 700, and paying with a remainder above 0 is
                // refused without numbering a sale.
                Escribir(frm.TxtEfect, "300");
                Assert.Equal("700", frm.TxtResto.Text);
                await UI.Pulsar(frm.btnPagar);
                Assert.Equal(new[] { "Error: El resto no puede ser mayor que 0" }, UI.Mensajes);
                Assert.Equal(antes.IdVenta, (await Numeradores()).IdVenta);

                await UI.Pulsar(frm.btnTarjetas);
                // Opening the card panel resets the cash to 0 and proposes the full 1000.
                Assert.Equal(("0", "1000"), (frm.TxtEfect.Text, frm.TImporte.Text));
                // The third card type sets the entity to Transferencia.
                frm.TipoTarjeta.SelectedIndex = 2;
                Assert.Equal("Transferencia", frm.Entidad.Text);
                frm.TImporte.Text = "1200";
                await UI.Pulsar(frm.btnTarjIngresar);
                // 1200 is more than the remainder and is refused.
                Assert.Equal("Error: Error el importe no puede ser mayor al resto", UI.Mensajes.Last());
                frm.TImporte.Text = "600";
                frm.btnTarjIngresar.PerformClick();
                // Accepting 600 leaves 400, and column 5 of the payment row shows a dash.
                Assert.Equal(("600", "400", "-"), (frm.TxtTarjeta.Text, frm.TxtResto.Text, frm.dgvPagos.Rows[0].Cells[5].Value));
                // Clicking column 2 of a payment row removes it and restores the remainder.
                await Clic(frm.dgvPagos, 0, 2);
                Assert.Equal((0, "0", "1000"), (frm.dgvPagos.Rows.Count, frm.TxtTarjeta.Text, frm.TxtResto.Text));

                frm.btnMercadoPago.PerformClick();
                // MercadoPago proposes the whole remainder.
                Assert.Equal("1000", frm.MImporte.Text);
                frm.MImporte.Text = "250";
                frm.btnMpIngresar.PerformClick();
                Assert.Equal(("250", "750"), (frm.TxtMP.Text, frm.TxtResto.Text));
                // The wallet's amount is replaced, so the whole remainder is offered and taken.
                frm.btnMercadoPago.PerformClick();
                Assert.Equal("1000", frm.MImporte.Text);
                frm.btnMpIngresar.PerformClick();
                Assert.Equal(("1000", "0"), (frm.TxtMP.Text, frm.TxtResto.Text));

                await UI.Pulsar(frm.btnCuentaCorriente);
                Assert.Equal("Atención: Para utilizar la Cuenta Corriente debe primero seleccionar el Cliente", UI.Mensajes.Last());
                // Without a client the current account panel stays hidden.
                Assert.False(frm.groupCtaCte.Visible);

                frm.btnCancelar.PerformClick();
                // Cancelling the panel hides it and clears the wallet amount but keeps the line.
                Assert.Equal((false, "0", 1), (frm.GroupPagar.Visible, frm.TxtMP.Text, frm.lstItemsVenta.Count));
                frm.Close();
            });
        }
    }
}
