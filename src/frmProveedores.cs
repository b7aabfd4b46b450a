using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Supplier picker: searches by name or CUIT; the chosen supplier is left in itemProveedor
    /// (null when the picker is closed without choosing).
    /// </summary>
    public partial class frmProveedores : Form
    {
        public static Proveedores itemProveedor;

        public frmProveedores()
        {
            InitializeComponent();
        }

        private void frmProveedores_Load(object sender, EventArgs e)
        {
            btnBuscar.PerformClick();
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        private int busquedas;

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                int busqueda = ++busquedas;
                List<Proveedores> lstProveedores = await ApiDB.QueryAsync<Proveedores>("Select * from \"Proveedores\" where \"Descripcion\" ilike @Buscar or \"Cuit\" ilike @Buscar order by \"Descripcion\"", new { Buscar = "%" + txtBuscar.Text.Trim() + "%" });
                // Only the last search's answer is shown: the one of the form's opening may come after the user's.
                if (busqueda != busquedas)
                    return;
                dgvProveedores.DataSource = lstProveedores;
                // Indexes follow the property order of Proveedores.
                dgvProveedores.Columns[0].Visible = false;
                dgvProveedores.Columns[6].DefaultCellStyle.Format = "c";
                dgvProveedores.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar proveedores: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void dgvProveedores_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnSeleccionar.PerformClick();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            itemProveedor = dgvProveedores.CurrentRow?.DataBoundItem as Proveedores;
            if (itemProveedor != null)
                Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            itemProveedor = null;
            Close();
        }
    }
}
