using System;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Dapper;
using Lanrevan.Models;
using Lanrevan.ModelsDB;
using Lanrevan.WSFEHOMO;
using Xunit;

namespace Lanrevan.Tests
{
    /// <summary>
    /// AFIP's electronic invoice (J6) through Nueva Venta, and FactHomologacion.Facturar with the arguments
    /// PagarVenta computes (frmVentas.PagarVenta.cs), against the AFIP stand-in (WSAA and WSFEv1).
    /// </summary>
    public class AfipTests
    {
        const long Emisor = 30712345671;

        // PagarVenta's arguments for a total at 21%: net = total / 1.21 and VAT the rest, both rounded.
        static Task<ResultadoAFIP> Facturar(string regimen, int tipo, int docTipo, long doc, double total, int condicion)
        {
            double neto = Math.Round(total / 1.21, 2), iva = Math.Round(total - neto, 2);
            return FactHomologacion.Facturar(regimen, Emisor, 1, tipo, docTipo, doc, neto, iva, total, 0, 0, condicion);
        }

        /// <summary>
        /// Pays a sale of one product, to the client when given, with RFiscal in Nueva Venta (J6); returns the
        /// sale's CompAfip row, or null when nothing was written (no Ventas row either).
        /// </summary>
        static async Task<CompAfip> VentaFiscal(frmVentas frm, Productos p, Clientes cliente = null)
        {
            if (frm.GroupPagar.Visible)
                frm.btnCancelar.PerformClick();
            frm.btnAnularVta.PerformClick();
            UI.Mensajes.Clear();
            long id = (await VentasTests.Numeradores()).IdVenta + 1;
            if (cliente != null)
                await VentasTests.ElegirCliente(frm, cliente);
            await VentasTests.Escanear(frm, p);
            await VentasTests.AbrirPago(frm);
            frm.RFiscal.Checked = true;
            await UI.Pulsar(frm.btnPagar);
            var venta = await ApiDB.QueryFirstOrDefaultAsync<Ventas>("Select * from \"Ventas\" where \"IdVenta\" = @Id", new { Id = id });
            var comp = await ApiDB.QueryFirstOrDefaultAsync<CompAfip>("Select * from \"CompAfip\" where \"IdVenta\" = @Id", new { Id = id });
            Assert.Equal(venta?.NumeroFactura, comp == null ? null : comp.PuntoVta + "-" + comp.NumeroComp);
            return comp;
        }

        // The last number AFIP authorised for this issuer's point of sale 1 and the type (the ticket of the last sale).
        static int Ultimo(int tipo)
        {
            return new Service { Url = FuncionesDB.Configuracion("UrlWsfe") }.FECompUltimoAutorizado(new FEAuthRequest { Cuit = Emisor, Token = LoginClass.Tok, Sign = LoginClass.Sig }, 1, tipo).CbteNro;
        }

        [Fact]
        public void J6_VentaFiscalDesdeNuevaVentaConCaeNumeroYQr()
        {
            UI.Ejecutar(async () =>
            {
                var p = await VentasTests.NuevoProducto(1210, 100);
                var frm = await VentasTests.AbrirVenta();

                // No client: Factura B to a Consumidor Final, printed with CAE, expiry and QR; the next sale is the next number.
                var b = await VentaFiscal(frm, p);
                Assert.Equal(("6", "96", "1", "5", "1"), (b.TipoComp, b.TipoDoc, b.NumDoc, b.CondicionIVAReceptor, b.PuntoVta));
                Assert.Matches("^[0-9]{14}$", b.CAE);
                Assert.Equal(DateTime.Now.AddDays(10).ToString("yyyyMMdd"), b.VencCAE);
                Assert.StartsWith("https://www.afip.gob.ar/fe/qr/?p=", b.StrQR);
                Assert.Contains("\"tipoCmp\":6,\"nroCmp\":" + b.NumeroComp + ",\"importe\":1210.00", Encoding.UTF8.GetString(Convert.FromBase64String(b.StrQR.Substring(33))));
                int n = int.Parse(b.NumeroComp);
                Assert.Equal(n, Ultimo(6));
                string pdf = "Fiscal_6_1-" + n + ".pdf", texto = VentasTests.TextoPdf(pdf);
                Assert.Contains(b.CAE, texto);
                Assert.Contains(b.VencCAE, texto);
                Assert.Equal(b.StrQR, VentasTests.TextoPdf(pdf, "pdftoppm -png -r 150 -singlefile {0} {0} && zbarimg -q --raw {0}.png 2>/dev/null").Trim());
                Assert.Equal((n + 1).ToString(), (await VentaFiscal(frm, p)).NumeroComp);

                // A Responsable Inscripto gets Factura A to its CUIT; without a document (refused before AFIP) or with
                // a wrong check digit (AFIP's error) nothing is written and no number is used.
                int a = Ultimo(1);
                Assert.Null(await VentaFiscal(frm, p, await VentasTests.NuevoCliente("IVA Responsable Inscripto", "")));
                Assert.Equal(new[] { "Error: Error, el cliente es Responsable Inscripto y el documento no puede estar vacío o contiene error" }, UI.Mensajes);
                Assert.Null(await VentaFiscal(frm, p, await VentasTests.NuevoCliente("IVA Responsable Inscripto", "20-12345678-0")));
                Assert.Equal(new[] { "Error: Código: 10015 Observación: El campo DocNro 20123456780 no es un CUIT valido: el digito verificador no corresponde.",
                    "Error: Error al facturar con AFIP" }, UI.Mensajes);
                var fa = await VentaFiscal(frm, p, await VentasTests.NuevoCliente("IVA Responsable Inscripto", "20-12345678-6"));
                Assert.Equal(("1", "80", "20123456786", "1", (a + 1).ToString()), (fa.TipoComp, fa.TipoDoc, fa.NumDoc, fa.CondicionIVAReceptor, fa.NumeroComp));
                frm.Close();
                Assert.NotNull(await Facturar("Monotributo", 11, 96, 1, 100, 5)); // a Monotributo issuer: Factura C
                // A debit note (Nota de Débito B) carries the invoice it adds to.
                Assert.NotNull(await FactHomologacion.Facturar("Resp Inscripto", Emisor, 1, 7, 96, 1, 82.64, 17.36, 100, 6, n, 5));

                // Facturación Local: the fiscal identity of Datos.db, the same CUIT and point of sale.
                await Sesion.Ingresar(paralelo: true);
                try
                {
                    frm = await VentasTests.AbrirVenta(false);
                    Assert.Equal((n + 2).ToString(), (await VentaFiscal(frm, p)).NumeroComp);
                    frm.Close();
                }
                finally
                {
                    await Sesion.Ingresar();
                }
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J6_SinLoginUsaLasCredencialesGuardadas(bool local)
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Ingresar(paralelo: local);
                try
                {
                    Assert.NotNull(await Facturar("Resp Inscripto", 6, 96, 1, 100, 5)); // a valid ticket in this process
                    string tok = LoginClass.Tok, sig = LoginClass.Sig;
                    DateTime vence = LoginClass.Vencimiento;

                    // What FactHomologacion stores after a login, in FactElectronica (Datos.db in Facturación Local).
                    await ActualizarCredenciales();
                    var fe = await Guardadas();
                    Assert.Equal(tok, fe.Token);
                    Assert.Equal(sig, fe.Sign);
                    Assert.InRange(fe.Vencimiento, vence.AddSeconds(-1), vence.AddSeconds(1));

                    // The ticket in memory expired; WSAA refuses another while its ticket is valid: the stored one is used.
                    LoginClass.Tok = LoginClass.Sig = "vencido";
                    LoginClass.Vencimiento = DateTime.MinValue;
                    Assert.NotNull(await Facturar("Resp Inscripto", 6, 96, 1, 100, 5));
                    Assert.Equal(tok, LoginClass.Tok);
                    Assert.InRange(LoginClass.Vencimiento, vence.AddSeconds(-1), vence.AddSeconds(1));

                    // Stored credentials AFIP did not issue: its answer has no header, and the sale is refused.
                    await Guardar("otro", "otra", DateTime.Now.AddHours(1), local);
                    LoginClass.Vencimiento = DateTime.MinValue;
                    UI.Mensajes.Clear();
                    Assert.Null(await Facturar("Resp Inscripto", 6, 96, 1, 100, 5));
                    Assert.Equal(new[] { "Error: Error al intentar realizar el comprobante fiscal." }, UI.Mensajes);

                    await Guardar(tok, sig, vence, local);
                    LoginClass.Vencimiento = DateTime.MinValue;
                    Assert.NotNull(await Facturar("Resp Inscripto", 6, 96, 1, 100, 5));

                    // With no row yet, the ticket is stored in a new one.
                    if (local)
                        FuncionesLocal.Conn.Execute("DELETE FROM \"FactElectronica\"");
                    else
                        await ApiDB.QueryAsync<FactElectronica>("DELETE FROM \"FactElectronica\" RETURNING *");
                    await ActualizarCredenciales();
                    Assert.Equal(tok, (await Guardadas()).Token);
                }
                finally
                {
                    await Sesion.Ingresar();
                }
            });
        }

        // FactHomologacion's store of the ticket after a login. It is async void and reads the ticket after its first
        // await: it must end before the ticket changes.
        static Task ActualizarCredenciales()
        {
            typeof(FactHomologacion).GetMethod("ActualizarCredenciales", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            return UI.Terminar();
        }

        static async Task<FactElectronica> Guardadas()
        {
            if (!frmLogin.Paralelo)
                return await ApiDB.QueryFirstOrDefaultAsync<FactElectronica>("Select * from \"FactElectronica\"");
            var fe = FuncionesLocal.Conn.QueryFirstOrDefault<FactElectronicaLocal>("Select * from \"FactElectronica\"");
            return new FactElectronica { Token = fe.Token, Sign = fe.Sign, Vencimiento = DateTime.Parse(fe.Vencimiento) };
        }

        static async Task Guardar(string token, string sign, DateTime vence, bool local)
        {
            if (local)
                FuncionesLocal.ActualizarDatos(new FactElectronicaLocal { Id_FactElectronica = 1, Token = token, Sign = sign, Vencimiento = vence.ToString() }, "Id_FactElectronica", "FactElectronica");
            else
                await ApiDB.UpdateAsync("FactElectronica", "Id_FactElectronica", new FactElectronica { Id_FactElectronica = 1, Token = token, Sign = sign, Vencimiento = vence });
        }
    }
}
