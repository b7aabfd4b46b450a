using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The register history: the Caja rows opened between two dates with their opening and
    /// closing balances, and the entries of the one chosen.
    /// </summary>
    public partial class frmCajaGeneral : Form
    {
        public frmCajaGeneral()
        {
            InitializeComponent();
        }

        private void frmCajaGeneral_Load(object sender, EventArgs e)
        {
            dtDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtHasta.Value = DateTime.Today;
            Buscar();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private int busquedas;

        private async void Buscar()
        {
            try
            {
                int busqueda = ++busquedas;
                List<Caja> lstCaja = await ApiDB.QueryAsync<Caja>("Select * from \"Caja\" where \"FechaApertura\" >= @Desde and \"FechaApertura\" <= @Hasta order by \"idCaja\" desc", new { Desde = dtDesde.Value.Date, Hasta = dtHasta.Value.Date });
                // Only the last search's answer is shown: the one of the form's opening may come after the user's.
                if (busqueda != busquedas)
                    return;
                dgvCajas.DataSource = lstCaja;
                dgvCajas.Columns["idCaja"].HeaderText = "Caja";
                foreach (DataGridViewColumn col in dgvCajas.Columns)
                {
                    if (col.ValueType == typeof(double)) col.DefaultCellStyle.Format = "c";
                    if (col.Name.StartsWith("Fecha")) col.DefaultCellStyle.Format = "dd/MM/yyyy";
                }
                dgvCajas.AutoResizeColumns();
                if (lstCaja.Count == 0) { dgvDetalle.DataSource = null; lblDetalle.Text = "Movimientos"; }
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar las cajas: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void dgvCajas_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCajas.CurrentRow == null || !(dgvCajas.CurrentRow.DataBoundItem is Caja itemCaja))
                return;
            try
            {
                // The entries of a closed Caja carry its idCaja in Cierre; those of the open one, "NO".
                string strCierre = itemCaja.FechaCierre == null ? "NO" : itemCaja.idCaja.ToString();
                List<CajaDetalle> lstDetalle = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = @Cierre order by \"idCajaDetalle\"", new { Cierre = strCierre });
                // A later selection may have answered first: only the chosen Caja's entries are shown.
                if (dgvCajas.CurrentRow?.DataBoundItem != itemCaja)
                    return;
                dgvDetalle.DataSource = lstDetalle;
                dgvDetalle.Columns["idCajaDetalle"].Visible = false;
                dgvDetalle.Columns["Fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
                dgvDetalle.Columns["Ingreso"].DefaultCellStyle.Format = "c";
                dgvDetalle.Columns["Egreso"].DefaultCellStyle.Format = "c";
                dgvDetalle.AutoResizeColumns();
                lblDetalle.Text = "Movimientos de la Caja " + itemCaja.idCaja;
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar los movimientos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
