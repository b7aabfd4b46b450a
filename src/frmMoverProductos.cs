/*
 * Moves stock between warehouses by recording movements; no stock column is written here. On load,
 * both combo boxes are filled with the warehouse list. Pressing a key in the code box looks up and
 * shows the product. Mover gets the product and quantity through the shared helpers in
 * frmIngresarDeposito and checks the two warehouses. It reads what the source holds from
 * VistaDeposito and then inserts a matching EGRESO and INGRESO pair in a single InsertAsync call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Moves a quantity of a product from one warehouse to another: an outgoing ("EGRESO")
    /// movement in the source and an incoming ("INGRESO") one in the destination. The source
    /// must hold the quantity.
    /// </summary>
    public partial class frmMoverProductos : Form
    {
        public frmMoverProductos()
        {
            InitializeComponent();
        }

        private async void frmMoverProductos_Load(object sender, EventArgs e)
        {
            try
            {
                // One helper call fills both the source and destination lists, so both offer the
                // same warehouses.
                await frmIngresarDeposito.CargarDepositos(cbOrigen, cbDestino);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los depósitos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            await frmIngresarDeposito.MostrarProducto(e, txtCodigo, lblDescripcion, txtCantidad);
        }

        private async void btnMover_Click(object sender, EventArgs e)
        {
            try
            {
                var elegido = await frmIngresarDeposito.ProductoYCantidad(txtCodigo, txtCantidad);
                // A null result means no usable product or quantity, and the move stops with
                // nothing written.
                if (elegido == null)
                    return;
                var (itemProducto, cantidad) = elegido.Value;
                string origen = cbOrigen.Text, destino = cbDestino.Text;
                // Both warehouses must be chosen and must differ; moving stock into the same
                // warehouse is refused.
                if (origen == "" || destino == "" || origen == destino)
                {
                    new frmMessageBox("Error", "Seleccione depósitos de origen y destino distintos", "Error").ShowDialog();
                    return;
                }

                VistaDeposito itemStock = await ApiDB.QueryFirstOrDefaultAsync<VistaDeposito>("Select * from \"VistaDeposito\" where \"IdProducto\" = @IdProducto and \"Deposito\" = @Deposito", new { itemProducto.IdProducto, Deposito = origen });
                // If the source warehouse has no VistaDeposito row for this product, 0 is
                // available. Example: 3 available and a request for 5 shows the error and writes
                // nothing.
                double disponible = itemStock?.Cantidad ?? 0;
                if (cantidad > disponible)
                {
                    new frmMessageBox("Error", "El depósito " + origen + " tiene " + disponible + " de " + itemProducto.Descripcion + ": no se pueden mover " + cantidad, "Error").ShowDialog();
                    return;
                }

                // Both rows carry the same quantity. The EGRESO row names the destination and the
                // INGRESO row names the source, so each warehouse's history shows where the stock
                // went or came from.
                await ApiDB.InsertAsync("MovimientosDepositos", new List<MovimientosDepositos>
                {
                    frmIngresarDeposito.Movimiento(itemProducto, cantidad, origen, "EGRESO", "Movido a " + destino),
                    frmIngresarDeposito.Movimiento(itemProducto, cantidad, destino, "INGRESO", "Movido desde " + origen)
                });
                new frmMessageBox("Depósitos", "Se movieron " + cantidad + " de " + itemProducto.Descripcion + " de " + origen + " a " + destino, "Info").ShowDialog();
                // The warehouse choices are kept, so several products can be moved between the
                // same pair in a row.
                txtCodigo.Text = "";
                txtCantidad.Text = "";
                lblDescripcion.Text = "";
                txtCodigo.Focus();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al mover los productos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
