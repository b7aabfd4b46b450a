/*
 * Exercises two fiscal reports: the fiscal receipts list and the Citi Ventas text files. Sales are
 * registered on fixed past days with Registrar and Pago, imported from VentasDePrueba through
 * using static, so each searched month holds just the receipts the test made. Each report is
 * driven through its menu item and form. The results are read back from the form's boxes, the
 * clipboard, an exported .xlsx or the generated fixed-width text files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Lanrevan.ModelsDB;
using Xunit;
using static Lanrevan.Tests.VentasDePrueba;

namespace Lanrevan.Tests
{
    public class InformesFiscalesTests
    {
        private static string Carpeta()
        {
            // The tick count gives a new, empty folder for every call, so the check that nothing
            // was written only sees files from that call.
            string carpeta = Path.Combine(Environment.CurrentDirectory, "CitiVentas_" + DateTime.Now.Ticks);
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        [Fact]
        public void J13_ComprobantesFiscalesListaTotalizaCopiaYExporta()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // Sales on days of their own, and a credit note B as an annulment leaves it.
                long b = await Registrar(new DateTime(2020, 2, 10), "6", "", Pago("Efectivo", 1210));
                long a = await Registrar(new DateTime(2020, 2, 11), "1", "Cliente J13 SA", Pago("Transferencia", 2420));
                // The credit note reuses sale b's id and amounts, 1000 net plus 210 VAT, dated the
                // day after both sales so it is listed last.
                await ApiDB.InsertAsync("CompAfip", new CompAfip { IdVenta = b, Fecha = new DateTime(2020, 2, 12), TipoComp = "8", PuntoVta = "7", NumeroComp = "1", Neto = 1000, Iva = 210, Total = 1210, CAE = "75123456000000", TipoDoc = "96", NumDoc = "1", ApellidoyNombre = "", Moneda = "PES" });

                UI.Menu("comprobantesFiscalesToolStripMenuItem");
                var frm = await UI.Formulario<frmInformeCompFiscales>();
                frm.dtDesde.Value = new DateTime(2020, 2, 1);
                frm.dtHasta.Value = new DateTime(2020, 2, 29);
                frm.btnBuscar.PerformClick();
                // The search runs in the background; the wait ends once the grid holds a list of
                // all three receipts.
                await UI.Esperar(() => frm.dgvComprobantes.DataSource is List<CompAfip> l && l.Count == 3);
                Assert.Equal(new[] { "6", "1", "8" }, ((List<CompAfip>)frm.dgvComprobantes.DataSource).Select(x => x.TipoComp));
                // Three receipts give 2000 net, 420 VAT and 2420 total, which means the credit
                // note's amounts are subtracted: 1000 + 2000 − 1000 = 2000 and 210 + 420 − 210 =
                // 420.
                Assert.Equal(new[] { "3", 2000.0.ToString("c"), 420.0.ToString("c"), 2420.0.ToString("c") }, new[] { frm.txtCantidad.Text, frm.txtNeto.Text, frm.txtIva.Text, frm.txtTotal.Text });

                frm.btnCopiar.PerformClick();
                var copia = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal("Fecha\tTipo\tPto. Vta.\tNúmero\tCliente\tNeto\tIVA\tTotal\tCAE", copia[0]);
                // Row 2 of the copy is sale a: type 1, point of sale 7 and a receipt number equal
                // to the sale's id, followed by the client name.
                Assert.Contains("\t1\t7\t" + a + "\tCliente J13 SA\t", copia[2]);
                var antes = DateTime.Now.AddSeconds(-1);
                frm.btnExportar.PerformClick();
                // Only the ComprobantesFiscales_*.xlsx written since one second before the click
                // is accepted.
                string archivo = Directory.GetFiles(Path.Combine(Environment.CurrentDirectory, "Exportaciones"), "ComprobantesFiscales_*.xlsx").Single(f => File.GetLastWriteTime(f) >= antes);
                using (var doc = SpreadsheetDocument.Open(archivo, false))
                    Assert.Contains("Cliente J13 SA", doc.WorkbookPart.WorksheetParts.First().Worksheet.InnerText);
                frm.Close();
            });
        }

        [Fact]
        public void J14_CitiVentasEscribeLosComprobantesYSusAlicuotasDelMes()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string nombre = "Cliente J14 con un nombre de más de treinta letras";
                long b = await Registrar(new DateTime(2020, 3, 5), "6", "", Pago("Efectivo", 1210));
                long a = await Registrar(new DateTime(2020, 3, 20), "1", nombre, Pago("Debito", 2420.5));
                await Registrar(new DateTime(2020, 3, 31), "11", "", Pago("Efectivo", 100));
                string carpeta = Carpeta();

                UI.Menu("descargarCitiVentasToolStripMenuItem");
                var frm = await UI.Formulario<frmCitiVentas>();
                // Index 2 picks the third month, which with the year gives the _202003 suffix the
                // files are read with.
                frm.cbMes.SelectedIndex = 2;
                frm.nudAnio.Value = 2020;
                frm.txtCarpeta.Text = carpeta;
                UI.Publicar(() => frm.btnGenerar.PerformClick());
                // Three receipts give only two rate lines, because the class C receipt of type 11
                // gets none.
                await UI.Esperar(() => UI.Mensajes.Contains("Citi Ventas: Archivos generados: 3 comprobantes y 2 alícuotas"));
                frm.Close();

                // The files are read as ISO-8859-1 and are named by prefix, underscore, year and
                // month.
                string Leer(string archivo) => File.ReadAllText(Path.Combine(carpeta, archivo + "_202003.txt"), Encoding.GetEncoding("iso-8859-1"));
                string cbte = Leer("REGINFO_CV_VENTAS_CBTE"), alic = Leer("REGINFO_CV_VENTAS_ALICUOTAS");
                Assert.EndsWith("\r\n", cbte);
                var comprobantes = cbte.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var alicuotas = alic.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.All(comprobantes, x => Assert.Equal(266, x.Length));
                Assert.All(alicuotas, x => Assert.Equal(62, x.Length));

                // Receipts: date 8, type 3, point of sale 5, number from 20 and to 20, document 2 + 20, name 30,
                // eight amounts of 15, currency 3, rate 10, rate count 1, operation code 1, other taxes 15, due date 8.
                string numA = a.ToString().PadLeft(20, '0'), ceros = new string('0', 15);
                // Sale a's line: the name is cut to 30 characters and the 2420,50 total is written
                // in cents, padded to 15. The other seven amounts are zeros, followed by currency,
                // rate, one rate, operation code 0, zero other taxes and no due date. Its rate
                // line below splits it into 2000,41 net and 420,09 VAT, since 2420,50 − 2000,41 =
                // 420,09.
                Assert.Equal("20200320" + "001" + "00007" + numA + numA + "80" + "00000000030712345679" + nombre.Substring(0, 30)
                    + "000000000242050" + string.Concat(Enumerable.Repeat(ceros, 7)) + "PES" + "0001000000" + "1" + "0" + ceros + "00000000", comprobantes[1]);
                // Only the first 16 characters of the type 6 line are checked: date, type 006 and
                // point of sale 7.
                Assert.Equal("2020030500600007", comprobantes[0].Substring(0, 16));
                // Index 241 is the rate count, after 8 + 3 + 5 + 20 + 20 + 22 + 30 + 120 + 3 + 10
                // = 241 characters. It is 0 for the type 11 receipt.
                Assert.Equal("20200331011" + "0", comprobantes[2].Substring(0, 11) + comprobantes[2][241]);

                // VAT rates: type 3, point of sale 5, number 20, net 15, rate 4 (0005 = 21%), VAT 15; none for class C.
                Assert.Equal(new[] { "006" + "00007" + b.ToString().PadLeft(20, '0') + "000000000100000" + "0005" + "000000000021000",
                    "001" + "00007" + numA + "000000000200041" + "0005" + "000000000042009" }, alicuotas);
            });
        }

        [Fact]
        public void J14_SinCarpetaOSinComprobantesNoEscribeNada()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                UI.Menu("descargarCitiVentasToolStripMenuItem");
                var frm = await UI.Formulario<frmCitiVentas>();
                // The first month of an early year is used as a period expected to hold no
                // receipts.
                frm.cbMes.SelectedIndex = 0;
                frm.nudAnio.Value = 2001;
                UI.Publicar(() => frm.btnGenerar.PerformClick());
                // The first press is made with no folder set and only produces the folder message.
                await UI.Esperar(() => UI.Mensajes.Contains("Citi Ventas: Seleccione la carpeta donde guardar los archivos"));
                frm.txtCarpeta.Text = Carpeta();
                UI.Publicar(() => frm.btnGenerar.PerformClick());
                await UI.Esperar(() => UI.Mensajes.Contains("Citi Ventas: No hay comprobantes fiscales en 01/2001"));
                // Even with a folder chosen, an empty month leaves it with no files.
                Assert.Empty(Directory.GetFiles(frm.txtCarpeta.Text));
                frm.Close();
            });
        }
    }
}
