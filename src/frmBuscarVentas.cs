using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The sales between two dates (both included), optionally of a client (code or name) or with
    /// a receipt number ("57" or "0-57"). A double-click opens the sale, where it can be reprinted
    /// or annulled.
    /// </summary>
    public partial class frmBuscarVentas : Form
    {
        public frmBuscarVentas()
        {
            InitializeComponent();
        }

        private void frmBuscarVentas_Load(object sender, EventArgs e)
        {
            btnBuscar.PerformClick();
        }

        private int busquedas;

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                int busqueda = ++busquedas;
                string strSQL = "Select * from \"Ventas\" where \"Fecha\" BETWEEN @Desde AND @Hasta";
                if (txtCliente.Text.Trim() != "")
                    strSQL += " and \"Cliente\" in (Select \"CodCliente\" from \"Clientes\" where \"CodCliente\" ILIKE @Cliente or \"DescCliente\" ILIKE @Cliente)";
                if (txtNumero.Text.Trim() != "")
                    strSQL += " and (\"NumeroFactura\" = @Numero or \"NumeroFactura\" LIKE '%-' || @Numero)";
                List<Ventas> lstVentas = await ApiDB.QueryAsync<Ventas>(strSQL + " order by \"IdVenta\" desc",
                    new { Desde = dtpDesde.Value.Date, Hasta = dtpHasta.Value.Date, Cliente = "%" + txtCliente.Text.Trim() + "%", Numero = txtNumero.Text.Trim() });
                // Only the last search's answer is shown: the one of the form's opening may come after the user's.
                if (busqueda != busquedas)
                    return;
                dgvVentas.DataSource = lstVentas;
                // Columns follow the property order of Ventas: 1 the date, 3 to 9 amounts.
                dgvVentas.Columns[1].DefaultCellStyle.Format = "dd/MM/yyyy";
                for (int i = 3; i <= 9; i++)
                    dgvVentas.Columns[i].DefaultCellStyle.Format = "c";
                dgvVentas.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar las ventas: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void dgvVentas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            Ventas venta = (Ventas)dgvVentas.Rows[e.RowIndex].DataBoundItem;
            using (frmBuscarVentasItem frm = new frmBuscarVentasItem((int)venta.IdVenta, true))
            {
                frm.ShowDialog();
            }
            // An annulled sale leaves the list.
            btnBuscar.PerformClick();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
