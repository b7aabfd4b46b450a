/*
 * Tests the daily register (Caja Diaria) and the register history (Caja General) through their
 * forms and checks each effect in the Caja and CajaDetalle tables. VentasDePrueba writes a paid
 * sale straight to the database, which gives the register a sale entry without using the sale
 * screen. Entries whose Cierre is "NO" belong to the open register, the Caja row with no
 * FechaCierre. Closing stamps those entries with the register's id and opens a new register that
 * carries its final balances; the tests read both back through CajaAbierta and Movimientos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;
using static Lanrevan.Tests.VentasDePrueba;

namespace Lanrevan.Tests
{
    /// <summary>
    /// A paid fiscal sale as frmVentas.PagarVenta writes it (the sale screen is another issue's):
    /// Numeradores.IdVenta advanced, Ventas, CompAfip, PagoVentas and one open CajaDetalle per
    /// payment group (Efectivo; Credito, Debito, Transferencia in Banco; MercadoPago).
    /// </summary>
    public static class VentasDePrueba
    {
        /// <summary>
        /// Unused card fields are filled with "-"; the entity, such as a card name, is what the
        /// day's summary lists card totals under.
        /// </summary>
        public static PagoVentas Pago(string tipo, double importe, string entidad = "-") => new PagoVentas { Tipo = tipo, Importe = importe, Entidad = entidad, Cuotas = "-", NroOperacion = "-" };

        public static async Task<long> Registrar(DateTime fecha, string tipoComp, string cliente, params PagoVentas[] pagos)
        {
            var num = await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"");
            // The id is the next Numeradores value and is written back at once, so any later sale,
            // made here or on the screen, gets the following number.
            long id = ++num.IdVenta;
            await ApiDB.UpdateAsync("\"Numeradores\"", "\"IdNumeradores\"", num);
            // The total is the sum of the payments, and neto takes out 21 % VAT: 1210 + 605 = 1815
            // gives neto 1500 and IVA 315.
            double total = pagos.Sum(p => p.Importe), neto = Math.Round(total / 1.21, 2);
            // Receipt type 1 switches the document type, the document number and the receiver's
            // IVA condition.
            bool ri = tipoComp == "1";
            await ApiDB.InsertAsync("Ventas", new Ventas { IdVenta = id, Total = total, Fecha = fecha, Hora = fecha.ToString("HH:mm:ss"), SubTotal = total, Moneda = "PES", Usuario = "admin", TipoFactura = "Fiscal", CodigoFactura = tipoComp, NumeroFactura = "7-" + id, Observaciones = "", Cliente = "", TipoVenta = "Publico" });
            // The CAE ends with the id padded to six digits, so it differs from sale to sale.
            await ApiDB.InsertAsync("CompAfip", new CompAfip { IdVenta = id, Fecha = fecha.Date, Cuit = "20123456786", TipoComp = tipoComp, Neto = neto, Iva = Math.Round(total - neto, 2), Total = total, CAE = "75123456" + id.ToString("000000"), VencCAE = "20991231", StrQR = "", PuntoVta = "7", NumeroComp = id.ToString(), TipoDoc = ri ? "80" : "96", NumDoc = ri ? "30712345679" : "1", ApellidoyNombre = cliente, CondicionIVAReceptor = ri ? "1" : "5", Moneda = "PES" });
            foreach (var p in pagos) { p.IdVenta = id; p.Fecha = fecha.Date; }
            // The payments are stamped with the sale id and date, then inserted as one list.
            await ApiDB.InsertAsync<object>("PagoVentas", new List<object>(pagos));
            // One open entry per payment group: Efectivo and MercadoPago keep their type and every
            // other type goes to Banco. So 1210 Efectivo plus 605 Credito gives an Efectivo entry
            // of 1210 and a Banco entry of 605, and Cierre NO keeps both in the open register.
            foreach (var caja in pagos.GroupBy(p => p.Tipo == "Efectivo" || p.Tipo == "MercadoPago" ? p.Tipo : "Banco"))
                await ApiDB.InsertAsync("CajaDetalle", new CajaDetalle { IdVenta = id, Fecha = fecha.Date, Hora = "10:00:00", Descripcion = "Venta de Productos o Servicios", TipoCaja = caja.Key, Ingreso = caja.Sum(p => p.Importe), Cierre = "NO", Usuario = "admin" });
            return id;
        }
    }

    public class CajaTests
    {
        private static Task<Caja> CajaAbierta() => ApiDB.QueryFirstOrDefaultAsync<Caja>("Select * from \"Caja\" where \"FechaCierre\" IS NULL");
        /// <summary>
        /// "NO" selects the open register's entries; a closed register's entries are found by
        /// passing its idCaja as text.
        /// </summary>
        private static Task<List<CajaDetalle>> Movimientos(string cierre = "NO") => ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = @Cierre", new { Cierre = cierre });
        /// <summary>
        /// The net of one register type: incomes less expenses.
        /// </summary>
        private static double Neto(List<CajaDetalle> lst, string tipo) => lst.Where(x => x.TipoCaja == tipo).Sum(x => x.Ingreso - x.Egreso);
        /// <summary>
        /// Formats money as the forms show it, in the current culture, for example with a comma
        /// decimal.
        /// </summary>
        private static string Pesos(double valor) => "$ " + valor.ToString("N");

        /// <summary>
        /// Finds a row by its bound CajaDetalle and gives null when there is none, which the waits
        /// use to see an entry appear or disappear.
        /// </summary>
        private static DataGridViewRow Fila(frmCajaDiaria frm, Func<CajaDetalle, bool> condicion) =>
            frm.dgvCaja.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => condicion((CajaDetalle)r.DataBoundItem));

        /// <summary>
        /// Raises the grid's protected OnCellDoubleClick through reflection on the UI thread, as a
        /// double-click on the third column would.
        /// </summary>
        private static void DobleClic(frmCajaDiaria frm, DataGridViewRow fila) =>
            UI.Publicar(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.dgvCaja, new object[] { new DataGridViewCellEventArgs(2, fila.Index) }));

        private static async Task Movimiento(frmCajaDiaria frm, string movimiento, string tipo, string descripcion, string importe)
        {
            frm.cbMovimiento.Text = movimiento;
            frm.cbTipo.Text = tipo;
            UI.Campo<TextBox>(frm, "txtDescripcion").Text = descripcion;
            UI.Campo<TextBox>(frm, "txtImporte").Text = importe;
            // The Yes answers the confirmation that adding asks for. The click is posted, and the
            // wait ends when the row with this unique description is in the grid.
            UI.Preguntas.Enqueue(DialogResult.Yes);
            UI.Publicar(() => frm.btnAgregarMov.PerformClick());
            await UI.Esperar(() => Fila(frm, x => x.Descripcion == descripcion) != null);
        }

        [Fact]
        public void J11_CajaDiariaMovimientosVentaResumenYCierre()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // Ticks make the descriptions and the card entity unique to this run, so its rows
                // can be found among data left by other tests.
                string marca = DateTime.Now.Ticks.ToString();
                // The register opens no sale numbered 1 (its own rule): on a fresh database that one is another sale.
                if ((await ApiDB.QueryFirstOrDefaultAsync<Numeradores>("Select * from \"Numeradores\"")).IdVenta == 0)
                    await Registrar(DateTime.Now, "6", "", Pago("Efectivo", 100));
                // 1210 in cash and 605 on credit, so the register gets Efectivo 1210 and Banco
                // 605.
                long idVenta = await Registrar(DateTime.Now, "6", "", Pago("Efectivo", 1210), Pago("Credito", 605, "Tarjeta " + marca));

                UI.Menu("cajaDiariaToolStripMenuItem");
                var frm = await UI.Formulario<frmCajaDiaria>();
                await UI.Esperar(() => Fila(frm, x => x.IdVenta == idVenta) != null);
                // The amount is typed with a comma decimal and asserted below as 200.5.
                await Movimiento(frm, "INGRESO", "Efectivo", "Ingreso " + marca, "200,50");
                await Movimiento(frm, "EGRESO", "Banco", "Egreso " + marca, "50");
                // Without an amount nothing is asked or written.
                int mensajes = UI.Mensajes.Count;
                UI.Campo<TextBox>(frm, "txtDescripcion").Text = "Sin importe " + marca;
                await UI.Pulsar(frm.btnAgregarMov);
                // No new message means no confirmation was asked.
                Assert.Equal(mensajes, UI.Mensajes.Count);
                var abiertos = await Movimientos();
                var caja = await CajaAbierta();
                Assert.Equal(200.5, abiertos.Single(x => x.Descripcion == "Ingreso " + marca).Ingreso);
                // The Banco box is the net of all open Banco entries, here including the sale's
                // 605 less the 50 expense; the Efectivo box adds the register's opening cash to
                // the cash net.
                Assert.Equal(Pesos(Neto(abiertos, "Banco")), frm.txtBanco.Text);
                Assert.Equal(Pesos(Neto(abiertos, "Efectivo") + caja.EfectivoInicial), frm.txtEfectCaja.Text);

                // The manual expense is deleted; the sale's entry opens the sale (frmBuscarVentasItem, another issue's) instead.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                DobleClic(frm, Fila(frm, x => x.Descripcion == "Egreso " + marca));
                await UI.Esperar(() => Fila(frm, x => x.Descripcion == "Egreso " + marca) == null);
                Assert.Contains("Eliminar: Desea realmente eliminar el item de Caja?", UI.Mensajes);
                Assert.DoesNotContain(await Movimientos(), x => x.Descripcion == "Egreso " + marca);
                // Double-clicking a sale's entry opens the sale form instead of deleting it, and
                // the single Eliminar message below shows no delete was asked.
                DobleClic(frm, Fila(frm, x => x.IdVenta == idVenta));
                (await UI.Formulario<frmBuscarVentasItem>()).Close();
                await UI.Terminar();
                Assert.Single(UI.Mensajes, x => x.StartsWith("Eliminar"));
                // Both of the sale's entries are still there.
                Assert.Equal(2, (await Movimientos()).Count(x => x.IdVenta == idVenta));

                abiertos = await Movimientos();
                UI.Publicar(() => frm.btnInfoDia.PerformClick());
                var info = await UI.Formulario<frmCajaInfo>();
                var lineas = ((List<InfoCaja>)info.dgvInfo.DataSource).Select(x => x.Tipo + ": " + x.Informacion).ToList();
                // Cash income is the sum of incomes only; expenses do not reduce it.
                Assert.Contains("Ingreso Efectivo: " + Pesos(abiertos.Where(x => x.TipoCaja == "Efectivo").Sum(x => x.Ingreso)), lineas);
                Assert.Contains("Tarjeta " + marca + ": $ 605,00", lineas);
                // The range for receipt type 6 ends at this sale's number.
                Assert.Contains(lineas, x => x.StartsWith("Tipo Comprobante: 6: desde") && x.EndsWith("hasta " + idVenta));
                info.Close();
                await UI.Terminar();

                // Closing: the day's summary, and the next register opens with the carried balances.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                UI.Publicar(() => frm.btnCierreCaja.PerformClick());
                (await UI.Formulario<frmCajaInfo>()).Close();
                await UI.Terminar();
                Assert.False(frm.Visible);
                var cerrada = await ApiDB.QueryFirstOrDefaultAsync<Caja>("Select * from \"Caja\" where \"idCaja\" = @Id", new { Id = caja.idCaja });
                var nueva = await CajaAbierta();
                Assert.Equal(DateTime.Today, cerrada.FechaCierre);
                // Final cash is the opening cash plus the net of the entries open before closing,
                // compared to 2 decimal places.
                Assert.Equal(caja.EfectivoInicial + Neto(abiertos, "Efectivo"), cerrada.EfectivoFinal, 2);
                Assert.Equal((cerrada.EfectivoFinal, cerrada.BancoFinal, cerrada.MercadoPagoFinal), (nueva.EfectivoInicial, nueva.BancoInicial, nueva.MercadoPagoInicial));
                Assert.Empty(await Movimientos());
                // Entries are not deleted; their Cierre is set to the closed register's id.
                Assert.Contains(await Movimientos(caja.idCaja.ToString()), x => x.Descripcion == "Ingreso " + marca);

                UI.Menu("cajaDiariaToolStripMenuItem");
                frm = await UI.Formulario<frmCajaDiaria>();
                // The reopened form shows the carried cash and no entries.
                await UI.Esperar(() => frm.txtEfectCaja.Text == Pesos(nueva.EfectivoInicial));
                Assert.Equal(0, frm.dgvCaja.Rows.Count);
                frm.Close();
            });
        }

        [Fact]
        public void J11_SinDescripcionNoSeGrabaYElCierreCanceladoNoCambiaNada()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                var caja = await CajaAbierta();
                int antes = (await Movimientos()).Count;
                UI.Menu("cajaDiariaToolStripMenuItem");
                var frm = await UI.Formulario<frmCajaDiaria>();
                // An amount with no description is ignored, so nothing is asked or saved.
                UI.Campo<TextBox>(frm, "txtImporte").Text = "10";
                frm.btnAgregarMov.PerformClick();
                // No is the answer to the closing question.
                UI.Preguntas.Enqueue(DialogResult.No);
                UI.Publicar(() => frm.btnCierreCaja.PerformClick());
                await UI.Esperar(() => UI.Mensajes.Count > 0);
                await UI.Terminar();
                // The question is the only message, so nothing was saved or closed.
                Assert.Equal(new[] { "Cierre de Caja: Desea realmente realizar el Cierre de Caja?" }, UI.Mensajes);
                Assert.True(frm.Visible);
                Assert.Equal(antes, (await Movimientos()).Count);
                Assert.Equal(caja.idCaja, (await CajaAbierta()).idCaja);
                frm.Close();
            });
        }

        [Fact]
        public void J12_CajaGeneralMuestraLasCajasYLosMovimientosDeLaElegida()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // A register closed on a day of its own, as btnCierreCaja leaves it, with its entries.
                var dia = new DateTime(2020, 1, 6);
                // The time with milliseconds tells this register apart and is how the inserted row
                // is found again to learn its idCaja.
                string hora = DateTime.Now.ToString("HH:mm:ss.fff");
                // Final cash 350 is the 100 opening cash plus the 300 collection less the 50
                // freight inserted below.
                await ApiDB.InsertAsync("Caja", new Caja { FechaApertura = dia, HoraApertura = hora, FechaCierre = dia, HoraCierre = "20:00:00", EfectivoInicial = 100, EfectivoFinal = 350, BancoInicial = 50, BancoFinal = 50 });
                var cerrada = await ApiDB.QueryFirstOrDefaultAsync<Caja>("Select * from \"Caja\" where \"HoraApertura\" = @Hora", new { Hora = hora });
                foreach (var (desc, ing, egr) in new[] { ("Cobro " + hora, 300.0, 0.0), ("Flete " + hora, 0.0, 50.0) })
                    await ApiDB.InsertAsync("CajaDetalle", new CajaDetalle { Fecha = dia, Hora = "12:00:00", Descripcion = desc, TipoCaja = "Efectivo", Ingreso = ing, Egreso = egr, Cierre = cerrada.idCaja.ToString(), Usuario = "admin" });
                var abierta = await CajaAbierta();

                UI.Menu("cajaGeneralToolStripMenuItem");
                var frm = await UI.Formulario<frmCajaGeneral>();
                // Searching from that day brings in the old register along with the open one.
                frm.dtDesde.Value = dia;
                frm.btnBuscar.PerformClick();
                await UI.Esperar(() => frm.dgvCajas.DataSource is List<Caja> l && l.Any(x => x.idCaja == cerrada.idCaja));
                var cajas = (List<Caja>)frm.dgvCajas.DataSource;
                // The open register is listed with a null FechaCierre.
                Assert.Contains(cajas, x => x.idCaja == abierta.idCaja && x.FechaCierre == null);
                var fila = frm.dgvCajas.Rows[cajas.FindIndex(x => x.idCaja == cerrada.idCaja)];
                // The grid formats money as currency in the current culture.
                Assert.Equal(350.0.ToString("c"), fila.Cells["EfectivoFinal"].FormattedValue);

                // Changing the current row loads that register's entries into the detail grid, in
                // the order they were inserted.
                frm.dgvCajas.CurrentCell = fila.Cells[1];
                await UI.Esperar(() => frm.lblDetalle.Text == "Movimientos de la Caja " + cerrada.idCaja);
                Assert.Equal(new[] { "Cobro " + hora, "Flete " + hora }, ((List<CajaDetalle>)frm.dgvDetalle.DataSource).Select(x => x.Descripcion));
                frm.dgvCajas.CurrentCell = frm.dgvCajas.Rows[cajas.FindIndex(x => x.idCaja == abierta.idCaja)].Cells[1];
                await UI.Esperar(() => frm.lblDetalle.Text == "Movimientos de la Caja " + abierta.idCaja);
                // For the open register, the detail holds every entry still marked NO.
                Assert.Equal((await Movimientos()).Count, ((List<CajaDetalle>)frm.dgvDetalle.DataSource).Count);
                frm.Close();
            });
        }
    }
}
