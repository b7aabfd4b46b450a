using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The stock movements (Ingreso a Stock) between two dates, both included.
    /// </summary>
    public partial class frmBuscarMovimientosStock : Form
    {
        public frmBuscarMovimientosStock()
        {
            InitializeComponent();
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                List<MovimientosStock> lstMovimientos = await ApiDB.QueryAsync<MovimientosStock>("SELECT * FROM \"MovimientosStock\" WHERE \"Fecha\" BETWEEN @Desde AND @Hasta ORDER BY \"Id\"", new { Desde = dtpDesde.Value.Date, Hasta = dtpHasta.Value.Date });
                dgvMovimientos.DataSource = lstMovimientos;
                // Column 0 is the Id and 1 the date, in the property order of MovimientosStock.
                dgvMovimientos.Columns[0].Visible = false;
                dgvMovimientos.Columns[1].DefaultCellStyle.Format = "dd/MM/yyyy";
                dgvMovimientos.AutoResizeColumns();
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
