using System;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Precios Local: searches the copy of the products in Datos.db (Descargar Productos a
    /// Local fills it), which answers without the server.
    /// </summary>
    public partial class frmBuscarProductosLocal : Form
    {
        public frmBuscarProductosLocal()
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

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                var lstProductos = FuncionesLocal.Conn.Query<Productos>("SELECT * FROM \"Productos\" WHERE \"IdProducto\" LIKE @Buscar OR \"CodigoBarras\" LIKE @Buscar OR \"Descripcion\" LIKE @Buscar ORDER BY \"Descripcion\"", new { Buscar = "%" + txtBuscar.Text.Trim() + "%" });
                dgvProductos.DataSource = lstProductos.Select(x => new { x.IdProducto, x.CodigoBarras, x.Descripcion, x.PrecioPublico, x.PrecioMayorista, x.Moneda }).ToList();
                dgvProductos.Columns[3].DefaultCellStyle.Format = "N2";
                dgvProductos.Columns[4].DefaultCellStyle.Format = "N2";
                dgvProductos.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar en la base local: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
