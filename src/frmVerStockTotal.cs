using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Each product's stock summed over every warehouse, with a product search.
    /// </summary>
    public partial class frmVerStockTotal : Form
    {
        public frmVerStockTotal()
        {
            InitializeComponent();
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows of VistaDeposito summed per product; Deposito stays empty and hidden.
                List<VistaDeposito> busStock = await ApiDB.QueryAsync<VistaDeposito>("Select MIN(\"Id\") as \"Id\", \"IdProducto\", \"CodigoBarras\", \"Descripcion\", SUM(\"Cantidad\") as \"Cantidad\", MAX(\"PrecioCosto\") as \"PrecioCosto\" from \"VistaDeposito\" where \"IdProducto\" ilike @Buscar or \"CodigoBarras\" ilike @Buscar or \"Descripcion\" ilike @Buscar group by \"IdProducto\", \"CodigoBarras\", \"Descripcion\" order by \"IdProducto\"", new { Buscar = "%" + txtBuscar.Text + "%" });
                DataGridView1.DataSource = busStock;
                DataGridView1.Columns[0].Visible = false;
                DataGridView1.Columns[4].Visible = false;
                DataGridView1.Columns[6].DefaultCellStyle.Format = "c";
                DataGridView1.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar el stock: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
