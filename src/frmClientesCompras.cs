/*
 * Load writes the client's code and name in the header, then queries that client's sales newest
 * first. It binds and formats them, and loads the items of the first sale. Clicking a sale row
 * passes its IdVenta to CargarItems, which queries ItemVentas and rebinds the lower grid. Each
 * step reports its own failure in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// A client's purchases: the sales whose Cliente is the client's code, newest first, and the
    /// items of the sale clicked (the first one when the form opens).
    /// </summary>
    public partial class frmClientesCompras : Form
    {
        /// <summary>
        /// Must not be null: Load dereferences it before anything else.
        /// </summary>
        private Clientes itemCliente;

        public frmClientesCompras(Clientes itemCliente)
        {
            InitializeComponent();
            this.itemCliente = itemCliente;
        }

        private async void frmClientesCompras_Load(object sender, EventArgs e)
        {
            lblCliente.Text = itemCliente.CodCliente + " - " + itemCliente.DescCliente;
            try
            {
                List<Ventas> lstVentas = await ApiDB.QueryAsync<Ventas>("Select * from \"Ventas\" where \"Cliente\" = @Cliente order by \"IdVenta\" desc", new { Cliente = itemCliente.CodCliente });
                dgvVentas.DataSource = lstVentas;
                // These names must match Ventas properties; a missing one fails inside the try and
                // is reported as a load error.
                dgvVentas.Columns["Cliente"].Visible = false;
                dgvVentas.Columns["Fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
                foreach (string columna in new[] { "SubTotal", "ImporteDescuento", "ImporteRecargo", "Redondeo", "Total" })
                    dgvVentas.Columns[columna].DefaultCellStyle.Format = "c";
                dgvVentas.AutoResizeColumns();
                // With no sales the items grid stays empty and lblItems keeps its designer text.
                if (lstVentas.Count > 0)
                    CargarItems(lstVentas[0].IdVenta);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar las compras: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void dgvVentas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1.
            if (e.RowIndex < 0)
                return;
            CargarItems(((Ventas)dgvVentas.Rows[e.RowIndex].DataBoundItem).IdVenta);
        }

        /// <summary>
        /// async void, so callers continue without waiting for the items to arrive.
        /// </summary>
        private async void CargarItems(long idVenta)
        {
            try
            {
                List<ItemVentas> lstItems = await ApiDB.QueryAsync<ItemVentas>("Select * from \"ItemVentas\" where \"IdVenta\" = @IdVenta order by \"Id\"", new { IdVenta = idVenta });
                // Set only after the query succeeds, so on failure the label still names the
                // previously shown sale.
                lblItems.Text = "Productos de la venta " + idVenta;
                dgvItemVentas.DataSource = lstItems;
                // The same names rule holds here: each must be an ItemVentas property, or the
                // catch below reports it.
                dgvItemVentas.Columns["Id"].Visible = false;
                dgvItemVentas.Columns["IdVenta"].Visible = false;
                dgvItemVentas.Columns["Cliente"].Visible = false;
                dgvItemVentas.Columns["Fecha"].Visible = false;
                foreach (string columna in new[] { "Precio", "PrecioVenta", "Total", "PrecioCompra" })
                    dgvItemVentas.Columns[columna].DefaultCellStyle.Format = "c";
                dgvItemVentas.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los productos de la venta: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
