/*
 * Checks the configuration and maintenance screens: the Parámetros screen, which a Demo license
 * blocks from the menu and which is then opened directly; the local backup; the About box; the
 * system update; the automatic dollar rate; and the XML loader. The tests write files into the
 * folder held in Servidor (update packages, the dollar rate) and change shared parameters, and
 * each restores what it changed in a finally block so later tests find the printer, rate and
 * parameters as before. Grid clicks go through DataGridView's own OnCellClick so the forms' event
 * handlers run, and dialog answers and typed text are queued in UI.Preguntas and UI.Entradas
 * before the click that asks for them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Dapper;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    public class ConfiguracionTests
    {
        // The stand-in server's folder (scripts/servicios.sh runs it from there): its update versions and dollar rate.
        private static readonly string Servidor = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", "..", "stubs", "Servidor", "bin", "Debug", "net10.0"));

        /// <summary>
        /// Flattens the control tree depth first, each control before its children, so nested
        /// controls such as a dialog's combo box can be found with OfType.
        /// </summary>
        private static IEnumerable<Control> Controles(Control padre)
        {
            return padre.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        /// <summary>
        /// Returns the first row with any cell whose string value equals texto, or null; non-string
        /// cells never match.
        /// </summary>
        private static DataGridViewRow Fila(DataGridView grilla, string texto)
        {
            return grilla.Rows.Cast<DataGridViewRow>().FirstOrDefault(f => f.Cells.Cast<DataGridViewCell>().Any(c => (c.Value as string) == texto));
        }

        // A click on a cell, as the grid raises it (queued: deleting asks first).
        private static async Task Clic(DataGridView grilla, string texto, int columna)
        {
            // Throws if no row holds texto, because Fila then returns null.
            var args = new DataGridViewCellEventArgs(columna, Fila(grilla, texto).Index);
            // Calls the protected DataGridView.OnCellClick by reflection, so every handler of the
            // grid's CellClick event runs; it is posted through UI.Publicar so a confirmation the
            // handler raises does not block the test.
            UI.Publicar(() => typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grilla, new object[] { args }));
            // The short delay gives the posted click time to start before UI.Terminar is awaited.
            await Task.Delay(200);
            await UI.Terminar();
        }

        // Adds a card in the grid, disables it (the sale's card list drops it), enables it again and deletes it.
        private static async Task ProbarTarjetas(DataGridView grilla, Button alta, string tabla, string tarjeta)
        {
            // The query keeps only enabled cards, the list the sale screen uses.
            string venta = $"Select * from \"{tabla}\" where \"Habilitada\" = 'SI'";
            ((TabControl)grilla.Parent.Parent).SelectedTab = (TabPage)grilla.Parent;
            // The card name is queued before the click, as the answer to the input the add button
            // asks for.
            UI.Entradas.Enqueue(tarjeta);
            UI.Publicar(() => alta.PerformClick());
            // Waits until the new row appears before reading its cells.
            await UI.Esperar(() => Fila(grilla, tarjeta) != null);
            await UI.Terminar();
            // Column 2 holds the enabled flag, set to true for a new card.
            Assert.Equal(true, Fila(grilla, tarjeta).Cells[2].Value);
            Assert.Contains(await ApiDB.QueryAsync<TarjetasDebito>(venta), t => t.Descripcion == tarjeta);
            // Clicking column 2 toggles the flag: the first click disables the card and drops it
            // from the query, the second enables it again.
            await Clic(grilla, tarjeta, 2);
            Assert.Equal(false, Fila(grilla, tarjeta).Cells[2].Value);
            Assert.DoesNotContain(await ApiDB.QueryAsync<TarjetasDebito>(venta), t => t.Descripcion == tarjeta);
            await Clic(grilla, tarjeta, 2);
            Assert.Contains(await ApiDB.QueryAsync<TarjetasDebito>(venta), t => t.Descripcion == tarjeta);
            // Clicking column 3 deletes the card after a confirmation, answered here with Yes; the
            // question's text is checked below.
            UI.Preguntas.Enqueue(DialogResult.Yes);
            await Clic(grilla, tarjeta, 3);
            Assert.Null(Fila(grilla, tarjeta));
            Assert.Contains("Eliminar: Está seguro que quiere eliminar la tarjeta: " + tarjeta + "?", UI.Mensajes);
        }

        [Fact]
        public void J48_ParametrosRechazadoEnDemoYLaPantallaGuardaTarjetasObservacionesEImpresora()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                UI.Menu("parámetrosToolStripMenuItem");
                // The Demo license shows a message instead of opening the screen, so no
                // frmParametros is open.
                await UI.Esperar(() => UI.Mensajes.Contains("Licencia Demo: En modo Demo no tiene acceso a Parámetros"));
                // The form is created directly and shown modally through UI.Publicar, so the test
                // keeps running while it is open.
                Assert.Empty(Application.OpenForms.OfType<frmParametros>());

                // Behind the Demo check, the screen itself.
                string marca = DateTime.Now.Ticks.ToString(), impresora = frmLogin.itemParametrosFiscales.Impresora;
                // Reading the printer now keeps its value so the finally block can restore it.
                var frm = new frmParametros();
                UI.Publicar(() => frm.ShowDialog());
                await UI.Formulario<frmParametros>();
                await UI.Terminar();
                // The screen loads its fields from the parameters frmLogin already holds.
                Assert.Equal(frmLogin.itemParametrosFiscales.Cuit, frm.txtCuit.Text);
                Assert.Equal(impresora, frm.txtImpresora.Text);
                // Everything that changes shared parameters runs inside try, so the finally block
                // always puts the printer back and reloads the parameters.
                try
                {
                    // The marca from the clock ticks makes each card name unique between runs.
                    await ProbarTarjetas(frm.DataGridViewTC, frm.btnIngresarTC, "TarjetasCredito", "Crédito " + marca);
                    await ProbarTarjetas(frm.dataGridViewTD, frm.btnIngresoTD, "TarjetasDebito", "Débito " + marca);

                    string observacion = "Observación " + marca;
                    frm.TabControl1.SelectedTab = frm.TabPage2;
                    UI.Entradas.Enqueue(observacion);
                    UI.Publicar(() => frm.btnAgregarObservacion.PerformClick());
                    await UI.Esperar(() => Fila(frm.dgvObservaciones, observacion) != null);
                    await UI.Terminar();
                    UI.Preguntas.Enqueue(DialogResult.Yes);
                    // For observations, column 2 is the delete column; the confirmation is
                    // answered Yes and the row must leave both the grid and the table.
                    await Clic(frm.dgvObservaciones, observacion, 2);
                    Assert.Null(Fila(frm.dgvObservaciones, observacion));
                    Assert.DoesNotContain(await ApiDB.QueryAsync<Observaciones>("Select * from \"Observaciones\""), o => o.Descripcion == observacion);

                    // The printer dialog lists the installed printers (maybe none): OK takes the one chosen.
                    frm.TabControl1.SelectedTab = (TabPage)frm.btnImpresora.Parent;
                    UI.Publicar(() => frm.btnImpresora.PerformClick());
                    // The printer dialog is found by its type name among visible open forms, and
                    // the last one is used in case several are open.
                    await UI.Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "DialogForm"));
                    var dialogo = Application.OpenForms.Cast<Form>().Last(f => f.Visible && f.GetType().Name == "DialogForm");
                    var impresoras = Controles(dialogo).OfType<ComboBox>().First();
                    // Picks the last printer listed, or null when none is installed; in that case
                    // the dialog is still accepted but the field is not checked.
                    string elegida = impresoras.Items.Count > 0 ? impresoras.Items[impresoras.Items.Count - 1].ToString() : null;
                    if (elegida != null)
                        impresoras.SelectedIndex = impresoras.Items.Count - 1;
                    ((Button)dialogo.AcceptButton).PerformClick();
                    // Waits for the dialog to close before reading the printer field.
                    await UI.Esperar(() => !dialogo.Visible);
                    if (elegida != null)
                        Assert.Equal(elegida, frm.txtImpresora.Text);

                    // A setting the program then uses (the invoices' IIBB legend), saved with the printer.
                    frm.txtLeyendaIIBBtexto.Text = "Percepción IIBB " + marca;
                    // Saving closes the form; after that the values in frmLogin and the local
                    // Parametros row must match what was entered.
                    UI.Publicar(() => frm.btnActualizar.PerformClick());
                    await UI.Esperar(() => !frm.Visible);
                    await UI.Terminar();
                    Assert.Contains("Parámetros: El actualizó correctamente los parámetros", UI.Mensajes);
                    Assert.Equal("Percepción IIBB " + marca, frmLogin.itemParametrosVenta.LeyendaIIBBtexto);
                    Assert.Equal(frm.txtImpresora.Text, frmLogin.itemParametrosFiscales.Impresora);
                    // FuncionesLocal.Conn is a separate connection, so this reads the printer
                    // straight from that database.
                    Assert.Equal(frm.txtImpresora.Text, FuncionesLocal.Conn.ExecuteScalar<string>("SELECT \"Parametro\" FROM \"Parametros\" WHERE \"Nombre\" = 'Impresora'"));
                }
                finally
                {
                    // The ticket printer the other tests use.
                    if (frm.Visible)
                        frm.Close();
                    // Writes the saved printer name back and reloads the parameters, so frmLogin's
                    // values match the restored row.
                    FuncionesLocal.Conn.Execute("UPDATE \"Parametros\" SET \"Parametro\" = @Impresora WHERE \"Nombre\" = 'Impresora'", new { Impresora = impresora });
                    await frmLogin.CargarParametros();
                }
            });
        }

        // The rows a sale writes (IdVenta from Numeradores), and a new client, marked with `marca`.
        private static async Task<long> Venta(string marca)
        {
            // Takes the next sale id by raising the counter in Numeradores and saving it, then
            // writes one row per sale table with that id.
            var numeradores = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");
            numeradores.IdVenta = numeradores.IdVenta + 1;
            await ApiDB.UpdateAsync("\"Numeradores\"", "\"IdNumeradores\"", numeradores);
            long id = numeradores.IdVenta;
            // marca goes into text fields such as Observaciones, the description and the name, so
            // the rows of each run can be told apart.
            await ApiDB.InsertAsync("Ventas", new Ventas { IdVenta = id, Fecha = DateTime.Now, Hora = "10:00:00", SubTotal = 100, Total = 100, Moneda = "PES", TipoFactura = "Manual", Observaciones = marca, TipoVenta = "Contado", Cliente = "0", Usuario = "admin" });
            await ApiDB.InsertAsync("CompAfip", new CompAfip { IdVenta = id, Fecha = DateTime.Now, TipoComp = "6", PuntoVta = "1", NumeroComp = id.ToString(), Total = 100, ApellidoyNombre = marca });
            await ApiDB.InsertAsync("ItemVentas", new ItemVentas { IdVenta = id, Fecha = DateTime.Now, IdProducto = "0001", Descripcion = marca, Cantidad = 1, Precio = 100, PrecioVenta = 100, Total = 100 });
            await ApiDB.InsertAsync("PagoVentas", new PagoVentas { IdVenta = id, Fecha = DateTime.Now, Tipo = "Efectivo", Importe = 100, Cuotas = "1" });
            await ApiDB.InsertAsync("CajaDetalle", new CajaDetalle { IdVenta = id, Fecha = DateTime.Now, Hora = "10:00:00", Descripcion = marca, TipoCaja = "Efectivo", Ingreso = 100, Usuario = "admin" });
            // The client's code is marca itself, which is how CopiadaUnaVez counts it.
            await ApiDB.InsertAsync("Clientes", new Clientes { CodCliente = marca, DescCliente = marca, Facturacion = "Consumidor Final", TipoCliente = "Publico General" });
            return id;
        }

        /// <summary>
        /// Checks in the database behind FuncionesLocal.Conn that every table holds exactly one row
        /// for the sale, and that the client appears once; a second copy of the same rows would
        /// make a count 2.
        /// </summary>
        private static void CopiadaUnaVez(long idVenta, string marca)
        {
            // Table names come from the fixed list above, so interpolating them into the SQL is
            // limited to these five names.
            foreach (var tabla in new[] { "Ventas", "CompAfip", "ItemVentas", "PagoVentas", "CajaDetalle" })
                Assert.Equal(1, FuncionesLocal.Conn.ExecuteScalar<long>($"SELECT COUNT(*) FROM \"{tabla}\" WHERE \"IdVenta\" = @idVenta", new { idVenta }));
            Assert.Equal(1, FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COUNT(*) FROM \"Clientes\" WHERE \"CodCliente\" = @marca", new { marca }));
        }

        [Fact]
        public void J49_BackupLocalCopiaLasTablasYLaSegundaVezSoloLoNuevo()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string marca = "Backup " + DateTime.Now.Ticks;
                // A first sale before the first backup; the message list must hold only the
                // success message.
                long primera = await Venta(marca + " A");
                UI.Menu("backUpLocalToolStripMenuItem");
                await UI.Esperar(() => UI.Mensajes.Count > 0);
                await UI.Terminar();
                Assert.Equal(new[] { "Actualizar: Tablas actualizadas correctamente en local" }, UI.Mensajes);
                CopiadaUnaVez(primera, marca + " A");
                // The open Caja went in with FechaCierre NULL.
                Assert.True(FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COUNT(*) FROM \"Caja\" WHERE \"FechaCierre\" IS NULL") > 0);

                // A second sale after the first backup; after the second backup each sale must
                // appear once, so rows copied before are not copied again.
                long segunda = await Venta(marca + " B");
                UI.Mensajes.Clear();
                UI.Menu("backUpLocalToolStripMenuItem");
                await UI.Esperar(() => UI.Mensajes.Count > 0);
                await UI.Terminar();
                Assert.Equal(new[] { "Actualizar: Tablas actualizadas correctamente en local" }, UI.Mensajes);
                CopiadaUnaVez(primera, marca + " A");
                CopiadaUnaVez(segunda, marca + " B");
            });
        }

        [Fact]
        public void J50_AcercaDeMuestraNombreVersionYLicencia()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                UI.Menu("acercaDeToolStripMenuItem");
                var frm = await UI.Formulario<Acerca_de>();
                Assert.Equal("Lanrevan", frm.lblNombre.Text);
                // These are the values the shown assertions expect for the name, version and
                // license.
                Assert.Equal("Versión 1.0.0.0", frm.lblVersion.Text);
                Assert.Equal("Licencia: Demo", frm.lblLicencia.Text);
                frm.btnCerrar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
            });
        }

        private static void OfrecerVersion(string carpeta, string version, string archivo)
        {
            // Builds the package "<version>.zip" with a single entry named archivo, whose text is
            // "Versión " + version, so the installed file shows which package it came from.
            using (var zip = ZipFile.Open(Path.Combine(carpeta, version + ".zip"), ZipArchiveMode.Create))
            using (var escritor = new StreamWriter(zip.CreateEntry(archivo).Open()))
                escritor.Write("Versión " + version);
            // The "<version>.txt" file next to it holds the release notes shown in the update
            // question.
            File.WriteAllText(Path.Combine(carpeta, version + ".txt"), "Cambios de la " + version);
        }

        [Fact]
        public void J51_ActualizarSistemaInstalaUnaVersionNuevaODiceQueEsLaUltima()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string carpeta = Path.Combine(Servidor, "Actualizaciones"), archivo = Path.Combine(Application.StartupPath, "actualizacion-prueba.txt");
                // The update folder is rebuilt empty, and the extracted file deleted, so only the
                // versions offered here exist.
                if (Directory.Exists(carpeta))
                    Directory.Delete(carpeta, true);
                Directory.CreateDirectory(carpeta);
                File.Delete(archivo);
                try
                {
                    OfrecerVersion(carpeta, "1.0.0.0", "actualizacion-prueba.txt");
                    UI.Menu("actualizarSistemaToolStripMenuItem");
                    await UI.Esperar(() => UI.Mensajes.Count > 0);
                    await UI.Terminar();
                    Assert.Equal(new[] { "Actualizar: Ya tenés la última versión." }, UI.Mensajes);
                    Assert.False(File.Exists(archivo));

                    OfrecerVersion(carpeta, "1.0.0.1", "actualizacion-prueba.txt");
                    UI.Mensajes.Clear();
                    UI.Preguntas.Enqueue(DialogResult.Yes);
                    UI.Preguntas.Enqueue(DialogResult.No);
                    UI.Menu("actualizarSistemaToolStripMenuItem");
                    await UI.Esperar(() => UI.Mensajes.Count == 2);
                    await UI.Terminar();
                    Assert.Equal(new[]
                    {
                        "Actualización disponible: Nueva versión disponible: 1.0.0.1\n\nNotas:\nCambios de la 1.0.0.1\n¿Actualizar ahora?",
                        "Actualizar: La actualización se instaló correctamente. ¿Reiniciar el sistema ahora?"
                    }, UI.Mensajes);
                    // The entry was extracted into the application folder, so the file now holds
                    // the new version's text and the update form is closed.
                    Assert.Equal("Versión 1.0.0.1", File.ReadAllText(archivo));
                    Assert.Empty(Application.OpenForms.OfType<frmActualizar>());
                }
                finally
                {
                    // Removes the packages and the extracted file even when an assertion failed.
                    Directory.Delete(carpeta, true);
                    File.Delete(archivo);
                }
            });
        }

        private static async Task Guardar(string nombre, string valor)
        {
            // Reads the parameter row by name and writes back only its value; a name with no row
            // gives null and the next line throws.
            var parametro = await ApiDB.QueryFirstOrDefaultAsync<Parametros>("Select * from \"Parametros\" where \"Nombre\" = @Nombre", new { Nombre = nombre });
            parametro.Parametro = valor;
            await ApiDB.UpdateAsync("\"Parametros\"", "\"IdParametros\"", parametro);
        }

        [Fact]
        public void J52_ElDolarSeActualizaSoloYAvisaCuandoElServicioNoResponde()
        {
            UI.Ejecutar(async () =>
            {
                // The rate file and the current rate URL are kept so the finally block can undo
                // both.
                string tasa = Path.Combine(Servidor, "dolar.json"), url = FuncionesApi.UrlDolar;
                // The rates use a dot in JSON (1234.5 and 1290.25); the program shows and stores
                // them with a comma.
                File.WriteAllText(tasa, "{\"compra\": 1234.5, \"venta\": 1290.25}");
                // Turns on the automatic dollar refresh before the main window is opened.
                await Guardar("ActualizacionDolar", "SI");
                try
                {
                    // The first round of the refresh that the main window starts.
                    var inicio = await Sesion.Ingresar();
                    // The label shows both rates with two decimals: 1234.5 becomes "1234,50".
                    await UI.Esperar(() => inicio.lblDolar.Text == "Dolar: Compra $ 1234,50 - Venta $ 1290,25");
                    Assert.False(UI.Campo<Label>(inicio, "lblErrorAct").Visible);
                    var guardados = await ApiDB.QueryAsync<Parametros>("Select * from \"Parametros\" where \"Nombre\" like 'Dolar%'");
                    // The stored values keep the parsed number without padding: 1234.5 is saved as
                    // "1234,5".
                    Assert.Equal("1234,5", guardados.Single(p => p.Nombre == "DolarCompra").Parametro);
                    Assert.Equal("1290,25", guardados.Single(p => p.Nombre == "DolarVenta").Parametro);

                    // A port where nothing answers.
                    var libre = new TcpListener(IPAddress.Loopback, 0);
                    // Port 0 makes the system choose a free port; stopping the listener right
                    // after leaves a port where nothing listens.
                    libre.Start();
                    FuncionesApi.UrlDolar = $"http://127.0.0.1:{((IPEndPoint)libre.LocalEndpoint).Port}/dolar";
                    libre.Stop();
                    inicio = await Sesion.Ingresar();
                    // With the service not answering, the main window shows its error label.
                    await UI.Esperar(() => UI.Campo<Label>(inicio, "lblErrorAct").Visible);
                }
                finally
                {
                    // Restores the URL, removes the rate file, turns the refresh off and writes
                    // the fixed rates back, then opens the main window again so it loads them.
                    FuncionesApi.UrlDolar = url;
                    File.Delete(tasa);
                    await Guardar("ActualizacionDolar", "NO");
                    await Guardar("DolarCompra", "1000,00");
                    await Guardar("DolarVenta", "1050,00");
                    await Sesion.Ingresar();
                }
            });
        }

        [Fact]
        public void J53_XMLLoaderCargaLaConfiguracionYUnaPlantilla()
        {
            // Writes a small template into the Templates folder so loadTemplate has a file named
            // "prueba" to read.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Templates"));
            File.WriteAllText(Path.Combine(Application.StartupPath, "Templates", "prueba.xml"), "<Plantilla><Titulo>Factura</Titulo></Plantilla>");
            var doc = new XmlDocument();
            XMLLoader.loadTemplate(doc, "prueba");
            Assert.Equal("Factura", doc.DocumentElement["Titulo"].InnerText);
            XMLLoader.load(doc, "Configuracion");
            // The configuration file read by load holds this ClaveApi value.
            Assert.Equal("LOCAL-0001", doc.DocumentElement["ClaveApi"].InnerText);
        }
    }
}
