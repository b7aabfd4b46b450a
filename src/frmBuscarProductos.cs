using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Product picker: searches the code, the barcode or the description. The chosen product is
    /// left in ItemProductos, which stays null when the form closes without a choice.
    /// </summary>
    public partial class frmBuscarProductos : Form
    {
        public static Productos ItemProductos;
        private List<Productos> lstProductos = new List<Productos>();

        public frmBuscarProductos(string busqueda)
        {
            InitializeComponent();
            ItemProductos = null;
            txtBuscar.Text = busqueda;
        }

        private void frmBuscarProductos_Load(object sender, EventArgs e)
        {
            btnBuscar.PerformClick();
        }

        private int busquedas;

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                int busqueda = ++busquedas;
                var lista = await ApiDB.QueryAsync<Productos>("SELECT * FROM \"Productos\" WHERE \"IdProducto\" ILIKE @Buscar OR \"CodigoBarras\" ILIKE @Buscar OR \"Descripcion\" ILIKE @Buscar ORDER BY \"Descripcion\"", new { Buscar = "%" + txtBuscar.Text.Trim() + "%" }) ?? new List<Productos>();
                // Only the last search's answer is shown: the one of the form's opening may come after the user's.
                if (busqueda != busquedas)
                    return;
                lstProductos = lista;
                dgvProductos.DataSource = lstProductos.Select(x => new { x.IdProducto, x.CodigoBarras, x.Descripcion, x.Categoria, x.PrecioPublico, x.Moneda, x.CantStock }).ToList();
                dgvProductos.Columns[4].DefaultCellStyle.Format = "N2";
                dgvProductos.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar productos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.CurrentRow == null || dgvProductos.CurrentRow.Index >= lstProductos.Count)
                return;
            ItemProductos = lstProductos[dgvProductos.CurrentRow.Index];
            Close();
        }

        private void dgvProductos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnAceptar.PerformClick();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
