using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
    /// AFIP's electronic invoice through FactHomologacion.Facturar, with the arguments PagarVenta computes
    /// (frmVentas.2.cs), against the AFIP stand-in (WSAA and WSFEv1).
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

        [Fact]
        public void J6_FacturaElectronicaAutorizadaConCaeNumeroYQr()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string vto = DateTime.Now.AddDays(10).ToString("yyyyMMdd");

                var b1 = await Facturar("Resp Inscripto", 6, 96, 1, 100, 5);          // no client: Factura B
                var b2 = await Facturar("Resp Inscripto", 6, 96, 20123456, 250.5, 5); // Consumidor Final with DNI
                Assert.Matches("^[0-9]{14}$", b1.CAE);
                Assert.Equal(vto, b1.CAEFchVto);
                Assert.Equal(b1.CbteNumero + 1, b2.CbteNumero);
                Assert.NotEqual(b1.CAE, b2.CAE);
                Assert.NotNull(await Facturar("Monotributo", 11, 96, 1, 100, 5));        // Monotributo issuer: Factura C

                // Factura A to a Responsable Inscripto: a wrong check digit is AFIP's error, and takes no number.
                var a0 = await Facturar("Resp Inscripto", 1, 80, 20123456786, 1210, 1);
                Assert.Null(await Facturar("Resp Inscripto", 1, 80, 20123456780, 1210, 1));
                Assert.Contains("Error: Código: 10015 Observación: El campo DocNro 20123456780 no es un CUIT valido: el digito verificador no corresponde.", UI.Mensajes);
                var a = await Facturar("Resp Inscripto", 1, 80, 20123456786, 1210, 1);
                Assert.Equal(a0.CbteNumero + 1, a.CbteNumero);

                // The QR: AFIP's URL with the receipt's data as base64 JSON.
                string qr = Funciones.GenerarStrQr(new DateTime(2026, 3, 5), Emisor, 1, 1, a.CbteNumero, 1210, a.CAE, 80, 20123456786);
                Assert.StartsWith("https://www.afip.gob.ar/fe/qr/?p=", qr);
                Assert.Equal("{\"ver\":1,\"fecha\":\"2026-03-05\",\"cuit\":30712345671,\"ptoVta\":1,\"tipoCmp\":1,\"nroCmp\":" + a.CbteNumero
                    + ",\"importe\":1210.00,\"moneda\":\"PES\",\"ctz\":1,\"tipoDocRec\":80,\"nroDocRec\":20123456786,\"tipoCodAut\":\"E\",\"codAut\":" + a.CAE + "}",
                    Encoding.UTF8.GetString(Convert.FromBase64String(qr.Substring(qr.IndexOf("=") + 1))));

                // The printed Factura A carries the CAE, its expiry and the QR.
                var det = new DetalleVenta { Fecha = DateTime.Now, Hora = "10:00:00", Total = 1210, Observaciones = "", TipoComprobante = "Fiscal",
                    PuntoVenta = 1, NroComprobante = a.CbteNumero, CAE = a.CAE, CAEVencimiento = a.CAEFchVto, strQR = qr };
                var cliente = new Clientes { CodCliente = "RI-J6", DescCliente = "Cliente Inscripto J6", Documento = "20-12345678-6", Direccion = "Calle 1", Facturacion = "IVA Responsable Inscripto" };
                var comp = new CompAfip { Fecha = DateTime.Today, TipoComp = "1", PuntoVta = "1", NumeroComp = a.CbteNumero.ToString(), CAE = a.CAE, VencCAE = a.CAEFchVto, StrQR = qr };
                var items = new List<ItemsVenta> { new ItemsVenta { Codigo = "0001", Descripcion = "Producto Libre", Cantidad = 1, ImpUnit = 1210, ImpTotal = 1210, ImpOrig = 1210, Moneda = "PES", TipoVenta = "Publico" } };
                await Funciones.Imprimir(items, det, cliente, comp);
                string texto = Texto("Facturas/Fiscal_1_1-" + a.CbteNumero + ".pdf");
                Assert.Contains(a.CAE, texto);
                Assert.Contains(a.CAEFchVto, texto);
                Assert.Contains("Comprobante Autorizado", texto);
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
                    typeof(FactHomologacion).GetMethod("ActualizarCredenciales", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    FactElectronica fe = null;
                    for (int i = 0; i < 100 && (fe = await Guardadas()).Token != tok; i++) await Task.Delay(100);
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
                }
                finally
                {
                    await Sesion.Ingresar();
                }
            });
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

        static string Texto(string pdf)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string texto = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return texto;
        }
    }
}
