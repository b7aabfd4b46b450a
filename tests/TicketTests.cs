/*
 * Drives the sale screen end to end with the invoice type set to Ticket and reads back each
 * printed ticket as a PDF from the user's PDF folder. Parametro changes a stored parameter and
 * reloads the parameters. Ticket takes a snapshot of the folder, presses a button and polls until
 * a new PDF's text carries the expected product and the closing line. Salida runs the PDF tools
 * and evens out the spacing so assertions can match fixed text. The single test goes through a
 * quote, a pre-sale, a manual sale, Facturas B and A, a credit note and a missing printer, and its
 * finally block restores both parameters.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using Lanrevan.ModelsDB;
using Xunit;
using static Lanrevan.Tests.VentasTests;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Ticket printing (J9): with TipoFactura "Ticket" the sale screen prints on the queue named in
    /// Impresora, whose CUPS-PDF stand-in writes each ticket as a PDF in ~/PDF.
    /// </summary>
    public class TicketTests
    {
        /// <summary>
        /// Folder the ticket queue writes into; Ticket creates it first so listing it cannot throw
        /// DirectoryNotFoundException on a fresh profile.
        /// </summary>
        private static readonly string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// Writes the value straight to the Parametros table, then calls frmLogin.CargarParametros,
        /// the same pairing VenderSinStock uses, so every parameter change in these tests is
        /// followed by a reload.
        /// </summary>
        private static async Task Parametro(string nombre, string valor)
        {
            FuncionesLocal.Conn.Execute("UPDATE \"Parametros\" SET \"Parametro\" = @Valor WHERE \"Nombre\" = @Nombre", new { Valor = valor, Nombre = nombre });
            await frmLogin.CargarParametros();
        }

        private static string Salida(string programa, string argumentos)
        {
            // Standard output is read to the end before WaitForExit, so a long text cannot fill
            // the pipe and stall the child process while the test waits on it.
            var proceso = Process.Start(new ProcessStartInfo(programa, argumentos) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
            string texto = proceso.StandardOutput.ReadToEnd();
            proceso.WaitForExit();
            // One space between words, whatever the layout's padding.
            return Regex.Replace(texto, "[ \t]+", " ");
        }

        /// <summary>
        /// Presses the button and returns the ticket it printed (file and text), once the queue has
        /// written it whole.
        /// </summary>
        private static async Task<(string ruta, string texto)> Ticket(Button boton, string marca)
        {
            Directory.CreateDirectory(carpeta);
            // Snapshot of the files already present, so tickets from earlier steps or earlier runs
            // are never taken for the new one.
            var antes = Directory.GetFiles(carpeta);
            await UI.Pulsar(boton);
            string ruta = null, texto = "";
            // Only files newer than the snapshot are converted; one is accepted once it holds both
            // the product and the closing thanks line, so a half-written PDF is retried. The
            // lambda sets ruta and texto as it goes, and Any stops at the first match, so both
            // describe the accepted file.
            await UI.Esperar(() => Directory.GetFiles(carpeta).Except(antes).Any(f => (texto = Salida("pdftotext", "-layout \"" + (ruta = f) + "\" -")).Contains(marca) && texto.Contains("Gracias por su compra")));
            return (ruta, texto);
        }

        [Fact]
        public void J9_VentasPreventaYPresupuestoSeImprimenEnLaImpresoraDeTickets()
        {
            UI.Ejecutar(async () =>
            {
                var p = await NuevoProducto(1000, 10);
                var cliente = await NuevoCliente();
                var frm = await AbrirVenta();
                // The invoice type is switched after the form is open; the finally block restores
                // it to Factura and the printer to Ticket even when an assertion fails.
                await Parametro("TipoFactura", "Ticket");
                try
                {
                    // A quote and a pre-sale before the payment panel was ever used: no observation.
                    await Escanear(frm, p);
                    Escribir(frm.TxtDesc, "10");
                    Escribir(frm.TxtRec, "5");
                    string presupuesto = (await Ticket(UI.Campo<Button>(frm, "btnImpPresupuesto"), p.Descripcion)).texto;
                    Assert.Contains("Mi Comercio S.R.L.\nAv. Siempreviva 742", presupuesto);
                    Assert.Contains("PRESUPUESTO\n Original\n", presupuesto);
                    // Worked totals: 1000 less 10% is 900, the 5% surcharge is taken on that 900,
                    // which is 45, so the total is 945.
                    Assert.Contains("1 X 1.000,00 1.000,00\nDescuento... -100,00\nRecargo... 45,00\n\nTOTAL 945,00", presupuesto);
                    Assert.Contains("Documento no válido como factura", presupuesto);

                    // A client is chosen before the pre-sale; the pre-sale closes the form, so a
                    // new one is opened for the next part.
                    await ElegirCliente(frm, cliente);
                    string preventa = (await Ticket(UI.Campo<Button>(frm, "btnPreventa"), p.Descripcion)).texto;
                    await UI.Esperar(() => frm.IsDisposed);
                    Assert.Empty(UI.Mensajes);
                    Assert.Contains("REMITO\n Original\n", preventa);
                    Assert.Contains("TOTAL 945,00", preventa);

                    // A manual sale with fixed amounts, then a fiscal one with AFIP's CAE and QR.
                    frm = await AbrirVenta();
                    await Escanear(frm, p);
                    // Fixed amounts instead of percentages: 1000 − 50 + 20 = 970, printed as a
                    // REMITO because the fiscal option is off.
                    Escribir(frm.ImpDesc1, "50");
                    Escribir(frm.ImpRec1, "20");
                    await AbrirPago(frm);
                    string manual = (await Ticket(frm.btnPagar, p.Descripcion)).texto;
                    Assert.Contains("REMITO", manual);
                    Assert.Contains("Descuento... -50,00\nRecargo... 20,00\n\nTOTAL 970,00", manual);

                    await Escanear(frm, p);
                    await AbrirPago(frm);
                    frm.RFiscal.Checked = true;
                    var (ruta, fiscal) = await Ticket(frm.btnPagar, p.Descripcion);
                    // The AFIP record of the sale just paid is found through the current IdVenta
                    // counter; its number is padded to eight digits, as the ticket prints it.
                    var comp = await ApiDB.QueryFirstOrDefaultAsync<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id", new { Id = (await Numeradores()).IdVenta });
                    Assert.Contains("A CONSUMIDOR FINAL\n FACTURA B\n Original (Cod.006)\n P.V. Nº 00001 Comp. Nº " + comp.NumeroComp.PadLeft(8, '0'), fiscal);
                    Assert.Contains("TOTAL 1.000,00", fiscal);
                    Assert.Contains("CAE: " + comp.CAE + " Vto.: " + comp.VencCAE, fiscal);
                    // pdfimages must list at least one image in the fiscal ticket, where the QR is
                    // printed.
                    Assert.Contains("image", Salida("pdfimages", "-list \"" + ruta + "\""));
                    Assert.Empty(UI.Mensajes);

                    // To a Responsable Inscripto client: a Factura A, its lines without VAT and the VAT apart.
                    await ElegirCliente(frm, await NuevoCliente("IVA Responsable Inscripto", "20-12345678-6"));
                    await Escanear(frm, p);
                    await AbrirPago(frm);
                    frm.RFiscal.Checked = true;
                    string facturaA = (await Ticket(frm.btnPagar, p.Descripcion)).texto;
                    Assert.Contains("A IVA RESPONSABLE INSCRIPTO\n FACTURA A\n Original (Cod.001)\n", facturaA);
                    // The net price is 1000 / 1.21 = 826.446…, printed as 826,45, and the VAT is
                    // the remaining 173,55, so the total stays 1.000,00.
                    Assert.Contains("1 X 826,45 826,45\n\nSUBTOTAL 826,45\nIVA 21% 173,55\n\nTOTAL 1.000,00", facturaA);

                    // Its annulment from Buscar Ventas prints the credit note A.
                    var venta = new frmBuscarVentasItem((int)(await Numeradores()).IdVenta, true);
                    venta.Show();
                    await UI.Esperar(() => venta.txtTotal.Text != "");
                    UI.Preguntas.Enqueue(DialogResult.Yes);
                    string notaA = (await Ticket(venta.btnAnular, p.Descripcion)).texto;
                    Assert.Contains("A IVA RESPONSABLE INSCRIPTO\n NOTA DE CREDITO A\n Original (Cod.003)\n", notaA);
                    Assert.Contains("SUBTOTAL 826,45\nIVA 21% 173,55\n\nTOTAL 1.000,00", notaA);
                    await UI.Esperar(() => venta.IsDisposed);
                    Assert.Contains("Anular Venta: La venta se anuló correctamente", UI.Mensajes);
                    // Cleared so that the next step can check the printer error as the only
                    // message.
                    UI.Mensajes.Clear();

                    // A printer that is gone: the quote and the pre-sale say so, and a dollar line keeps its dollar
                    // price, so the pre-sale tried again stores it converted once.
                    var d = await NuevoProducto(10, 5, moneda: "DOL");
                    await ElegirCliente(frm, cliente);
                    await Escanear(frm, d);
                    // With an unknown queue name both printing buttons fail and the form stays
                    // open, so the retry below works on the same lines.
                    await Parametro("Impresora", "NoExiste");
                    await UI.Pulsar(UI.Campo<Button>(frm, "btnImpPresupuesto"));
                    Assert.StartsWith("Error: Error al generar el presupuesto: ", UI.Mensajes.Single());
                    await UI.Pulsar(UI.Campo<Button>(frm, "btnPreventa"));
                    Assert.StartsWith("Error: Error al generar la preventa: ", UI.Mensajes.Last());
                    // The line still holds its dollar price of 10 after the failed attempt.
                    Assert.Equal(10, Linea(frm, d).ImpUnit);
                    await Parametro("Impresora", "Ticket");
                    await Ticket(UI.Campo<Button>(frm, "btnPreventa"), d.Descripcion);
                    await UI.Esperar(() => frm.IsDisposed);
                    var item = (await ApiDB.QueryAsync<ItemPreventas>("Select * from \"ItemPreventas\" where \"IdPreventas\" = @Id", new { Id = (await Numeradores()).IdVenta })).Single();
                    // The stored price is 10 times the sale dollar rate, rounded to cents: the
                    // line was converted exactly once, not once per attempt.
                    Assert.Equal(Math.Round(10 * frmInicio.dblPrecioDolarVenta, 2), item.PrecioVenta);
                }
                finally
                {
                    await Parametro("Impresora", "Ticket");
                    await Parametro("TipoFactura", "Factura");
                }
            });
        }
    }
}
