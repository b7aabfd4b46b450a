/*
 * Lists the products that control stock, filtered by a substring of their code, barcode or
 * description. Opening the form, the Buscar button and the Enter key all run the same search
 * through btnBuscar_Click. A counter lets only the newest search fill the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Ver Stock: the stock of the products that control it, searched by code, barcode or
    /// description.
    /// </summary>
    public partial class frmStockProductos : Form
    {
        public frmStockProductos()
        {
            InitializeComponent();
        }

        private void frmStockProductos_Load(object sender, EventArgs e)
        {
            // With the box empty the pattern is %%, so the first search lists every
            // stock-controlled product.
            btnBuscar.PerformClick();
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled keeps Enter out of the text box.
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        /// <summary>
        /// Goes up once per search started, and is compared after the await to spot answers that
        /// are no longer the newest.
        /// </summary>
        private int busquedas;

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                int busqueda = ++busquedas;
                // ILIKE makes the match case-insensitive, and a % or _ typed by the user acts as a
                // wildcard. A null result becomes an empty list, which leaves the grid empty.
                List<Productos> lstProductos = await ApiDB.QueryAsync<Productos>("SELECT * FROM \"Productos\" WHERE \"ControlaStock\" = 'SI' AND (\"IdProducto\" ILIKE @Buscar OR \"CodigoBarras\" ILIKE @Buscar OR \"Descripcion\" ILIKE @Buscar) ORDER BY \"Descripcion\"", new { Buscar = "%" + txtBuscar.Text.Trim() + "%" }) ?? new List<Productos>();
                // Only the last search's answer is shown: the one of the form's opening may come after the user's.
                if (busqueda != busquedas)
                    return;
                dgvStock.DataSource = lstProductos.Select(x => new { x.IdProducto, x.CodigoBarras, x.Descripcion, x.Proveedor, x.Categoria, x.CantStock }).ToList();
                dgvStock.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar el stock: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
