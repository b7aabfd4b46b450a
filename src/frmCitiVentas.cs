using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Writes a month's fiscal receipts (CompAfip) as the two fixed-width text files of AFIP's
    /// sales information regime (CITI Ventas, RG 3685): receipts (266 positions per line) and VAT
    /// rates (62 positions per line), ISO-8859-1, lines ended by CRLF.
    /// </summary>
    public partial class frmCitiVentas : Form
    {
        public frmCitiVentas()
        {
            InitializeComponent();
        }

        private void frmCitiVentas_Load(object sender, EventArgs e)
        {
            // The previous month, the one usually reported.
            DateTime anterior = DateTime.Today.AddMonths(-1);
            cbMes.SelectedIndex = anterior.Month - 1;
            nudAnio.Value = anterior.Year;
        }

        private void btnCarpeta_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialogo = new FolderBrowserDialog())
            {
                dialogo.SelectedPath = txtCarpeta.Text;
                if (dialogo.ShowDialog() == DialogResult.OK)
                    txtCarpeta.Text = dialogo.SelectedPath;
            }
        }

        private async void btnGenerar_Click(object sender, EventArgs e)
        {
            if (txtCarpeta.Text == "" || !Directory.Exists(txtCarpeta.Text))
            {
                new frmMessageBox("Citi Ventas", "Seleccione la carpeta donde guardar los archivos", "Error").ShowDialog();
                return;
            }
            try
            {
                DateTime desde = new DateTime((int)nudAnio.Value, cbMes.SelectedIndex + 1, 1);
                List<CompAfip> lstComp = await ApiDB.QueryAsync<CompAfip>("Select * from \"CompAfip\" where \"Fecha\" >= @Desde and \"Fecha\" < @Hasta order by \"Fecha\", \"Id\"", new { Desde = desde, Hasta = desde.AddMonths(1) });
                if (lstComp.Count == 0)
                {
                    new frmMessageBox("Citi Ventas", "No hay comprobantes fiscales en " + desde.ToString("MM/yyyy"), "Info").ShowDialog();
                    return;
                }

                List<string> lstAlicuotas = lstComp.Select(LineaAlicuota).Where(x => x != null).ToList();
                string strPeriodo = desde.ToString("yyyyMM");
                Escribir(Path.Combine(txtCarpeta.Text, "REGINFO_CV_VENTAS_CBTE_" + strPeriodo + ".txt"), lstComp.Select(LineaComprobante));
                Escribir(Path.Combine(txtCarpeta.Text, "REGINFO_CV_VENTAS_ALICUOTAS_" + strPeriodo + ".txt"), lstAlicuotas);
                new frmMessageBox("Citi Ventas", "Archivos generados: " + lstComp.Count + " comprobantes y " + lstAlicuotas.Count + " alícuotas", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al generar Citi Ventas: " + ex.Message, "Error").ShowDialog();
            }
        }

        private static void Escribir(string ruta, IEnumerable<string> lineas)
        {
            File.WriteAllText(ruta, string.Concat(lineas.Select(x => x + "\r\n")), Encoding.GetEncoding("iso-8859-1"));
        }

        // Class C receipts (11, 12, 13) don't itemise VAT: they get no VAT-rate line.
        private static bool ClaseC(CompAfip c) => c.TipoComp == "11" || c.TipoComp == "12" || c.TipoComp == "13";

        /// <summary>
        /// One line of the receipts file: date yyyyMMdd (8), receipt type (3), point of sale (5),
        /// number from and to (20 + 20), buyer's document type (2) and number (20), name (30), the
        /// total and seven other amounts (15 each), currency (3), exchange rate (10, 4 integers
        /// and 6 decimals), VAT-rate count (1), operation code (1), other taxes (15) and the
        /// payment due date (8, zeros when none).
        /// </summary>
        internal static string LineaComprobante(CompAfip c)
        {
            return c.Fecha.ToString("yyyyMMdd") + Numero(c.TipoComp, 3) + Numero(c.PuntoVta, 5)
                + Numero(c.NumeroComp, 20) + Numero(c.NumeroComp, 20) + Numero(c.TipoDoc, 2) + Numero(c.NumDoc, 20)
                + Texto(c.ApellidoyNombre, 30) + Importe(c.Total)
                // Not in the net taxed price, perception to non-categorised, exempt, national,
                // gross income and municipal perceptions, internal taxes: the program has none.
                + string.Concat(Enumerable.Repeat(Importe(0), 7))
                + Texto(c.Moneda ?? "PES", 3) + "0001000000" + (ClaseC(c) ? "0" : "1")
                // "0": the operation code applies only to a 0% rate (exempt, not taxed, exports).
                + "0" + Importe(0) + "00000000";
        }

        /// <summary>
        /// The receipt's line of the VAT-rates file: type (3), point of sale (5), number (20), net
        /// taxed (15), rate code (4; 0005 = 21%, the program's only rate) and VAT (15); null for
        /// class C.
        /// </summary>
        internal static string LineaAlicuota(CompAfip c)
        {
            if (ClaseC(c))
                return null;
            return Numero(c.TipoComp, 3) + Numero(c.PuntoVta, 5) + Numero(c.NumeroComp, 20) + Importe(c.Neto) + "0005" + Importe(c.Iva);
        }

        // Digits, right-aligned and padded with zeros.
        private static string Numero(string valor, int largo)
        {
            return new string((valor ?? "").Where(char.IsDigit).ToArray()).PadLeft(largo, '0');
        }

        // Text, left-aligned, padded with spaces and cut to its width.
        private static string Texto(string valor, int largo)
        {
            valor = (valor ?? "").Replace("\r", " ").Replace("\n", " ");
            return valor.Length > largo ? valor.Substring(0, largo) : valor.PadRight(largo);
        }

        // An amount in cents without separator, 15 positions (13 integers, 2 decimals); a
        // negative one takes a minus sign in the first position.
        internal static string Importe(double valor)
        {
            long centavos = (long)Math.Round(Math.Abs(valor) * 100, MidpointRounding.AwayFromZero);
            return valor < 0 ? "-" + centavos.ToString().PadLeft(14, '0') : centavos.ToString().PadLeft(15, '0');
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
