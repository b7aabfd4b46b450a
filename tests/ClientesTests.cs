/*
 * Drives the client screens through the main window's menu and checks what they write to the
 * database: creating and editing clients, managing client types, applying wholesale prices by
 * category, showing and paying the current-account balance, and listing a client's purchases. Each
 * test runs inside UI.Ejecutar, starts a session first and builds its own rows with codes made
 * unique by Unico, so repeated runs never collide on CodCliente or Descripcion. The helpers
 * NuevoCliente and LeerCliente go straight to ApiDB to set up rows or read results, while
 * AbrirConCliente, ClicFila and Clic act on the forms the way a user would. Results are asserted
 * both on the form controls and on the rows read back afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    public class ClientesTests
    {
        /// <summary>
        /// Takes the first 8 hex digits of a new Guid in "N" format (no dashes), so each call gives
        /// a different suffix such as "3f9a01bc" for codes and descriptions.
        /// </summary>
        private static string Unico() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Reads the whole client row by its code, or null when no client has that code; the tests
        /// use it both to check saved values and to get the generated IdClientes.
        /// </summary>
        private static Task<Clientes> LeerCliente(string cod)
        {
            return ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = @Cod", new { Cod = cod });
        }

        /// <summary>
        /// Inserts a client with empty document and address, "Consumidor Final" billing and a zero
        /// balance, then reads it back so the caller gets the IdClientes the database assigned.
        /// </summary>
        private static async Task<Clientes> NuevoCliente(string cod, string tipo = "Publico General")
        {
            await ApiDB.InsertAsync("Clientes", new Clientes { CodCliente = cod, DescCliente = "Cliente " + cod, Documento = "", Direccion = "", Facturacion = "Consumidor Final", TipoCliente = tipo, Saldo = 0 });
            return await LeerCliente(cod);
        }

        /// <summary>
        /// Opens a form that takes a client (Modificar Cliente, Cta Cte Cliente, Compras Cliente) as a user
        /// does: the main window's menu entry, then the client searched by code and selected in frmClientes.
        /// </summary>
        private static async Task<T> AbrirConCliente<T>(string menu, Clientes cliente) where T : Form
        {
            UI.Menu(menu);
            var picker = await UI.Formulario<frmClientes>();
            picker.txtBuscar.Text = cliente.CodCliente;
            // The search box filters the grid; waiting for exactly one row makes sure the
            // selection below picks this client and not an earlier match.
            await UI.Esperar(() => picker.dgvClientes.Rows.Count == 1);
            picker.btnSeleccionar.PerformClick();
            var form = await UI.Formulario<T>();
            await UI.Terminar();
            return form;
        }

        /// <summary>
        /// Calls the form's private handler named grilla + "_CellClick" through reflection, passing
        /// column 1 and the given row, so the form reacts as if that cell were clicked; if the form
        /// has no such method, GetMethod returns null and the Invoke throws.
        /// </summary>
        private static void ClicFila(Form form, string grilla, int fila)
        {
            var dgv = UI.Campo<DataGridView>(form, grilla);
            form.GetType().GetMethod(grilla + "_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { dgv, new DataGridViewCellEventArgs(1, fila) });
        }

        /// <summary>
        /// Clicks the button and awaits UI.Terminar before returning, so the next assertion runs
        /// only after that step.
        /// </summary>
        private static async Task Clic(Button boton)
        {
            boton.PerformClick();
            await UI.Terminar();
        }

        [Fact]
        public void J19_NuevoClienteDesdeElMenu()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // The "RI" prefix plus the unique suffix gives a code no earlier run has used.
                string cod = "RI" + Unico();
                var frm = await UI.Abrir<frmNvoCliente>("nuevoClienteToolStripMenuItem");
                // A new client form starts with these two defaults; the second client below relies
                // on them when it leaves billing unchanged.
                Assert.Equal("Consumidor Final", frm.cbFacturacion.Text);
                Assert.Equal("Publico General", frm.cbTipoCliente.Text);
                frm.txtCodCliente.Text = cod;
                frm.txtDescCliente.Text = "Ferretería " + cod;
                frm.txtDocumento.Text = "30-71234567-1";
                frm.txtDireccion.Text = "Calle 1 234";
                frm.cbFacturacion.SelectedItem = "IVA Responsable Inscripto";
                await Clic(frm.btnGuardar);
                Assert.Contains("Cliente: Cliente ingresado correctamente", UI.Mensajes);
                // A successful save closes the form, so it is no longer visible.
                Assert.False(frm.Visible);

                var cliente = await LeerCliente(cod);
                Assert.Equal("Ferretería " + cod, cliente.DescCliente);
                Assert.Equal("30-71234567-1", cliente.Documento);
                Assert.Equal("Calle 1 234", cliente.Direccion);
                Assert.Equal("IVA Responsable Inscripto", cliente.Facturacion);
                Assert.Equal("Publico General", cliente.TipoCliente);
                Assert.Equal(0, cliente.Saldo);

                // Only code and name are filled in here, so the saved billing must come from the
                // form's default.
                string cod2 = "CF" + Unico();
                frm = await UI.Abrir<frmNvoCliente>("nuevoClienteToolStripMenuItem");
                frm.txtCodCliente.Text = cod2;
                frm.txtDescCliente.Text = "Juan Pérez";
                await Clic(frm.btnGuardar);
                Assert.Equal("Consumidor Final", (await LeerCliente(cod2)).Facturacion);
            });
        }

        [Fact]
        public void J19_NuevoClienteRechazaNombreVacioYCodigoRepetido()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // The client is created first so that saving the same code from the form hits the
                // duplicate check.
                string cod = "D" + Unico();
                await NuevoCliente(cod);
                var frm = await UI.Abrir<frmNvoCliente>("nuevoClienteToolStripMenuItem");
                frm.txtCodCliente.Text = cod;
                // A name made only of spaces is refused like an empty one, which shows the name is
                // trimmed before it is checked.
                frm.txtDescCliente.Text = "  ";
                await Clic(frm.btnGuardar);
                Assert.Contains("Cliente: Debe ingresar el nombre del cliente", UI.Mensajes);
                frm.txtDescCliente.Text = "Otro nombre";
                await Clic(frm.btnGuardar);
                // After the name is fixed, the repeated code is refused, the form stays open, and
                // the query below proves only the first row with that code exists.
                Assert.Contains("Cliente: El código de cliente ingresado ya existe", UI.Mensajes);
                Assert.True(frm.Visible);
                Assert.Single(await ApiDB.QueryAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = @Cod", new { Cod = cod }));
                frm.btnSalir.PerformClick();
            });
        }

        [Fact]
        public void J20_ModificarClienteConservaCodigoYSaldo()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string cod = "M" + Unico();
                var cliente = await NuevoCliente(cod);
                // In edit mode the form shows the chosen client's data, and the code cannot be
                // changed.
                var frm = await AbrirConCliente<frmNvoCliente>("modificarClienteToolStripMenuItem", cliente);
                Assert.Equal("Modificar Cliente", frm.Text);
                Assert.True(frm.txtCodCliente.ReadOnly);
                Assert.Equal("Cliente " + cod, frm.txtDescCliente.Text);
                Assert.Equal("Consumidor Final", frm.cbFacturacion.Text);

                // A sale on account changes the balance while the form is open.
                var actual = await LeerCliente(cod);
                // A balance of -250 is written directly while the form still holds the old value
                // of 0, to prove that saving the form leaves Saldo alone.
                actual.Saldo = -250;
                await ApiDB.UpdateAsync("Clientes", "IdClientes", actual);

                frm.txtDescCliente.Text = "Kiosco " + cod;
                frm.txtDocumento.Text = "20-12345678-6";
                frm.cbFacturacion.SelectedItem = "Responsable Monotributo";
                await Clic(frm.btnGuardar);
                Assert.Contains("Cliente: Cliente modificado correctamente", UI.Mensajes);

                var guardado = await LeerCliente(cod);
                Assert.Equal(cliente.IdClientes, guardado.IdClientes);
                Assert.Equal("Kiosco " + cod, guardado.DescCliente);
                Assert.Equal("20-12345678-6", guardado.Documento);
                Assert.Equal("Responsable Monotributo", guardado.Facturacion);
                // The id is the same and the balance is the -250 written while the form was open,
                // not the 0 it loaded, so the update kept Saldo as it was.
                Assert.Equal(-250, guardado.Saldo);
            });
        }

        [Fact]
        public void J21_TipoClientesAltaModificacionYBaja()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string suf = Unico();
                // Two categories with unique names, so the checked list in the form can be found
                // by exact text.
                await ApiDB.InsertAsync("Categorias", new Categorias { Descripcion = "Bebidas" + suf });
                await ApiDB.InsertAsync("Categorias", new Categorias { Descripcion = "Limpieza" + suf });
                var frm = await UI.Abrir<frmTipoClientes>("tipoClientesToolStripMenuItem");
                // The grid is bound to a List<TipoClientes>, so its rows are read straight from
                // the DataSource.
                var tipos = (System.Collections.Generic.List<TipoClientes>)frm.dgvTipoClientes.DataSource;
                Assert.Contains(tipos, t => t.Descripcion == "Publico General");

                frm.btnNuevo.PerformClick();
                frm.txtDescripcion.Text = "Mayorista " + suf;
                // IndexOf finds each category by its text in the checked list; both are checked
                // before saving.
                frm.clbCategorias.SetItemChecked(frm.clbCategorias.Items.IndexOf("Bebidas" + suf), true);
                frm.clbCategorias.SetItemChecked(frm.clbCategorias.Items.IndexOf("Limpieza" + suf), true);
                await Clic(frm.btnGuardar);
                Assert.Contains("Tipo de Cliente: Tipo de cliente guardado correctamente", UI.Mensajes);
                var tipo = await ApiDB.QueryFirstOrDefaultAsync<TipoClientes>("Select * from \"TipoClientes\" where \"Descripcion\" = @D", new { D = "Mayorista " + suf });
                // The checked categories are stored as one comma-separated string in list order,
                // for example "Bebidas3f9a01bc,Limpieza3f9a01bc".
                Assert.Equal("Bebidas" + suf + ",Limpieza" + suf, tipo.Categorias);

                // The same description, whatever its case, is refused.
                frm.txtDescripcion.Text = "MAYORISTA " + suf;
                await Clic(frm.btnGuardar);
                Assert.Contains("Error: El tipo de cliente ingresado ya existe", UI.Mensajes);

                // Looks up the row again each time it is called, because the grid's DataSource is
                // replaced after each save or delete; after the delete it returns -1.
                Func<int> fila = () => ((System.Collections.Generic.List<TipoClientes>)frm.dgvTipoClientes.DataSource).FindIndex(t => t.Descripcion == "Mayorista " + suf);
                // Selecting a saved type locks its description and checks its two stored
                // categories again.
                ClicFila(frm, "dgvTipoClientes", fila());
                Assert.True(frm.txtDescripcion.ReadOnly);
                // Unchecking Limpieza and saving leaves only Bebidas in the stored string.
                Assert.Equal(2, frm.clbCategorias.CheckedItems.Count);
                frm.clbCategorias.SetItemChecked(frm.clbCategorias.Items.IndexOf("Limpieza" + suf), false);
                await Clic(frm.btnGuardar);
                tipo = await ApiDB.QueryFirstOrDefaultAsync<TipoClientes>("Select * from \"TipoClientes\" where \"IdTipoClientes\" = @Id", new { Id = tipo.IdTipoClientes });
                Assert.Equal("Bebidas" + suf, tipo.Categorias);

                ClicFila(frm, "dgvTipoClientes", fila());
                // Answers Yes to the delete confirmation before the click that asks it.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                await Clic(frm.btnEliminar);
                Assert.Null(await ApiDB.QueryFirstOrDefaultAsync<TipoClientes>("Select * from \"TipoClientes\" where \"IdTipoClientes\" = @Id", new { Id = tipo.IdTipoClientes }));
                // The deleted row is gone both from the database and from the grid's list.
                Assert.Equal(-1, fila());
                frm.btnSalir.PerformClick();
            });
        }

        [Fact]
        public void J21_J22_VentaMayoristaPorCategoriaYSaldoEnCtaCte()
        {
            UI.Ejecutar(async () =>
            {
                // No Sesion.Iniciar here: the sale form is opened by the VentasTests helpers
                // instead.
                string suf = Unico(), tipo = "Mayorista " + suf;
                // The new type covers only the category "X" + suf, so only products in that
                // category get the wholesale price.
                await ApiDB.InsertAsync("TipoClientes", new TipoClientes { Descripcion = tipo, Categorias = "X" + suf });
                var mayorista = await NuevoCliente("MA" + suf, tipo);
                var x = await VentasTests.NuevoProducto(100, 10, categoria: "X" + suf);
                var otro = await VentasTests.NuevoProducto(200, 10);
                var frm = await VentasTests.AbrirVenta();

                // The client's type: its categories at the wholesale price, the others at the public one.
                await VentasTests.ElegirCliente(frm, mayorista);
                // Choosing a client of a wholesale type switches the sale to the wholesale option.
                Assert.True(frm.rbMayorista.Checked);
                await VentasTests.Escanear(frm, x);
                await VentasTests.Escanear(frm, otro);
                // The product in the type's category sells at its wholesale amount of 80, and the
                // other keeps its public price of 200.
                Assert.Equal(new[] { "80 Mayorista", "200 Publico" }, frm.lstItemsVenta.Select(l => l.ImpOrig + " " + l.TipoVenta));

                // Sold on account: Cta Cte Cliente shows the balance the sale screen shows.
                await VentasTests.AbrirPago(frm);
                // Pays the whole sale on account, so the client's balance takes the full 280.
                frm.btnCuentaCorriente.PerformClick();
                frm.btnIngresarCtaCte.PerformClick();
                await UI.Pulsar(frm.btnPagar);
                await VentasTests.ElegirCliente(frm, mayorista);
                // With a starting balance of 0, the 80 + 200 sale on account leaves -280, shown
                // with a comma for decimals.
                Assert.Equal("Saldo: $ -280,00", frm.lblSaldo.Text);
                var ctaCte = await AbrirConCliente<frmClientesCtaCte>("ctaCteClienteToolStripMenuItem", mayorista);
                // The account screen, opened from the menu for the same client, must show the same
                // balance text as the sale screen.
                Assert.Equal(frm.lblSaldo.Text, ctaCte.lblSaldo.Text);
                ctaCte.btnSalir.PerformClick();

                // A general-public client: public prices.
                await VentasTests.ElegirCliente(frm, await NuevoCliente("PG" + suf));
                await VentasTests.Escanear(frm, x);
                // For a "Publico General" client the same product goes back to its public price of
                // 100, and it is the only item on the new sale.
                Assert.Equal("100 Publico", frm.lstItemsVenta.Select(l => l.ImpOrig + " " + l.TipoVenta).Single());
                frm.Close();
            });
        }

        [Fact]
        public void J22_CtaCteMuestraSaldoYRegistraPagoEnCaja()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string cod = "CC" + Unico();
                var cliente = await NuevoCliente(cod);
                // A sale on account, as PagarVenta writes it.
                await ApiDB.InsertAsync("ClientesCtaCte", new ClientesCtaCte { IdVenta = 77, Fecha = DateTime.Now.Date, Hora = "10:00:00", Descripcion = "Venta de Productos o Servicios", Tipo = "Egreso", Importe = 1500, IdClientes = cliente.IdClientes, Usuario = "admin" });
                // The balance is set to match the -1500 egress row, as a sale on account would
                // leave it.
                cliente.Saldo = -1500;
                await ApiDB.UpdateAsync("Clientes", "IdClientes", cliente);

                var frm = await AbrirConCliente<frmClientesCtaCte>("ctaCteClienteToolStripMenuItem", cliente);
                // Thousands use a dot and decimals a comma, so -1500 shows as "-1.500,00"; the
                // single row is the inserted egress.
                Assert.Equal("Saldo: $ -1.500,00", frm.lblSaldo.Text);
                Assert.Equal(1, frm.dgvCtaCte.Rows.Count);

                frm.txtDescripcion.Text = "Pago a cuenta";
                // The amount uses a comma decimal, read as 1000.5.
                frm.txtImporte.Text = "1000,50";
                frm.cbTipoCaja.SelectedItem = "Banco";
                // Answers Yes to the payment confirmation that the click asks.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                await Clic(frm.btnIngresarPago);
                // The grid refreshes after the payment is saved; waiting for the second row avoids
                // reading the old balance.
                await UI.Esperar(() => frm.dgvCtaCte.Rows.Count == 2);
                // The payment adds to the balance: -1500 + 1000.50 = -499.50.
                Assert.Equal("Saldo: $ -499,50", frm.lblSaldo.Text);

                var pago = await ApiDB.QueryFirstOrDefaultAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdClientes\" = @Id and \"Tipo\" = 'Ingreso'", new { Id = cliente.IdClientes });
                Assert.Equal(1000.5, pago.Importe);
                Assert.Equal("Pago a cuenta", pago.Descripcion);
                // A payment is not tied to a sale, so its IdVenta is 0.
                Assert.Equal(0, pago.IdVenta);
                Assert.Equal("admin", pago.Usuario);
                // Compared to 6 decimal places, because Saldo is a floating-point value.
                Assert.Equal(-499.5, (await LeerCliente(cod)).Saldo, 6);

                // The cash-box entry is found by its description, built as "Pago Cta Cte Cliente "
                // + code + ": " + the payment's description.
                var caja = await ApiDB.QueryFirstOrDefaultAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Descripcion\" = @D", new { D = "Pago Cta Cte Cliente " + cod + ": Pago a cuenta" });
                Assert.Equal("Banco", caja.TipoCaja);
                Assert.Equal(1000.5, caja.Ingreso);
                Assert.Equal(0, caja.Egreso);
                // The entry goes in as part of the open cash box ("NO" in Cierre), as an income to
                // the chosen "Banco" box and with no egress.
                Assert.Equal("NO", caja.Cierre);
                Assert.Equal(0, caja.IdVenta);
                Assert.Equal("admin", caja.Usuario);
                frm.btnSalir.PerformClick();
            });
        }

        [Fact]
        public void J23_ComprasDelClienteConSusProductos()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string cod = "CO" + Unico();
                var cliente = await NuevoCliente(cod);
                // Two sales for the same client, the second with twice the quantity and total (300
                // and 600).
                var ids = new long[2];
                for (int i = 0; i < 2; i++)
                {
                    // Numbered and written as PagarVenta does.
                    var num = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");
                    // The sale id is taken by raising the counter in Numeradores and writing it
                    // back before the rows that use it are inserted.
                    num.IdVenta = num.IdVenta + 1;
                    await ApiDB.UpdateAsync("\"Numeradores\"", "\"IdNumeradores\"", num);
                    ids[i] = num.IdVenta;
                    // Each sale has one item named after its index, so the item grid can show
                    // which sale is selected.
                    await ApiDB.InsertAsync("Ventas", new Ventas { IdVenta = ids[i], Fecha = DateTime.Now.Date, Hora = "11:00:00", SubTotal = 300 * (i + 1), Total = 300 * (i + 1), Moneda = "PES", TipoFactura = "Manual", CodigoFactura = "0", NumeroFactura = "0-" + ids[i], Observaciones = "", TipoVenta = "Publico", Cliente = cod, Usuario = "admin" });
                    await ApiDB.InsertAsync("ItemVentas", new ItemVentas { IdVenta = ids[i], Fecha = DateTime.Now.Date, IdProducto = "0001", Descripcion = "Producto " + i, Cantidad = i + 1, Precio = 300, PrecioVenta = 300, Total = 300 * (i + 1), TipoVenta = "Publico", Cliente = cod, Proveedor = "", Usuario = "admin" });
                }

                var frm = await AbrirConCliente<frmClientesCompras>("comprasClienteToolStripMenuItem", cliente);
                var ventas = (System.Collections.Generic.List<Ventas>)frm.dgvVentas.DataSource;
                // The purchases grid lists the newest sale first, so ids[1] comes before ids[0].
                Assert.Equal(new[] { ids[1], ids[0] }, ventas.Select(v => v.IdVenta));
                // On opening, the item grid shows the items of the first listed sale, which is the
                // second one created.
                Assert.Equal("Producto 1", ((System.Collections.Generic.List<ItemVentas>)frm.dgvItemVentas.DataSource).Single().Descripcion);

                // Clicking row 1, the older sale, reloads the item grid and its label with that
                // sale's id.
                ClicFila(frm, "dgvVentas", 1);
                await UI.Terminar();
                var items = (System.Collections.Generic.List<ItemVentas>)frm.dgvItemVentas.DataSource;
                Assert.Equal("Producto 0", items.Single().Descripcion);
                Assert.Equal("Productos de la venta " + ids[0], frm.lblItems.Text);
                frm.btnSalir.PerformClick();
            });
        }
    }
}
