/*
 * Lists the CompAfip receipts dated within a chosen range and totals their count, net, VAT and
 * total. Load sets the range to the current month so far and builds fixed grid columns from
 * columnas. Buscar queries the range, binds the list and sums the amounts with credit notes
 * negated. Copiar and Exportar pass the grid, as it is shown, to Funciones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The fiscal receipts (CompAfip) issued between two dates, with their totals.
    /// </summary>
    public partial class frmInformeCompFiscales : Form
    {
        // The grid's columns, in this order: CompAfip property and header.
        private static readonly (string, string)[] columnas =
        {
            ("Fecha", "Fecha"), ("TipoComp", "Tipo"), ("PuntoVta", "Pto. Vta."), ("NumeroComp", "Número"), ("ApellidoyNombre", "Cliente"),
            ("Neto", "Neto"), ("Iva", "IVA"), ("Total", "Total"), ("CAE", "CAE")
        };

        public frmInformeCompFiscales()
        {
            InitializeComponent();
        }

        private void frmInformeCompFiscales_Load(object sender, EventArgs e)
        {
            // AddDays(1 - Day) moves to the 1st of the month: on the 17th it adds -16.
            dtDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtHasta.Value = DateTime.Today;
            // With auto generation off, only the columns added next appear, bound through
            // DataPropertyName. Other CompAfip properties stay hidden.
            dgvComprobantes.AutoGenerateColumns = false;
            foreach (var (propiedad, titulo) in columnas)
                dgvComprobantes.Columns.Add(new DataGridViewTextBoxColumn { Name = propiedad, DataPropertyName = propiedad, HeaderText = titulo });
            dgvComprobantes.Columns["Fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
            dgvComprobantes.Columns["Neto"].DefaultCellStyle.Format = "c";
            dgvComprobantes.Columns["Iva"].DefaultCellStyle.Format = "c";
            dgvComprobantes.Columns["Total"].DefaultCellStyle.Format = "c";
            dgvComprobantes.Columns["ApellidoyNombre"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both bounds use .Date and are inclusive. A Hasta earlier than Desde returns no
                // rows.
                List<CompAfip> lstComp = await ApiDB.QueryAsync<CompAfip>("Select * from \"CompAfip\" where \"Fecha\" >= @Desde and \"Fecha\" <= @Hasta order by \"Fecha\", \"Id\"", new { Desde = dtDesde.Value.Date, Hasta = dtHasta.Value.Date });
                dgvComprobantes.DataSource = lstComp;
                dgvComprobantes.AutoResizeColumns();

                // Credit notes (A 3, B 8, C 13) take their amounts off the totals.
                double Signo(CompAfip c) => c.TipoComp == "3" || c.TipoComp == "8" || c.TipoComp == "13" ? -1 : 1;
                // Example: a type 6 receipt for 1000 and a type 8 for 200 give Total 800, while
                // Cantidad counts both and shows 2. TipoComp is compared as text.
                txtCantidad.Text = lstComp.Count.ToString();
                txtNeto.Text = lstComp.Sum(x => Signo(x) * x.Neto).ToString("c");
                txtIva.Text = lstComp.Sum(x => Signo(x) * x.Iva).ToString("c");
                txtTotal.Text = lstComp.Sum(x => Signo(x) * x.Total).ToString("c");
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar los comprobantes: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(dgvComprobantes);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // The export takes what the grid shows, so the user must run Buscar first.
                Funciones.ExportarDataGridViewXLS(dgvComprobantes, "ComprobantesFiscales");
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al exportar: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
