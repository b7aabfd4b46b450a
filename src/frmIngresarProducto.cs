/*
 * Adds a quantity to one product's stock. The user types a code and presses Enter or Buscar to
 * choose a product, which is kept in itemProducto and shown with its current stock. Ingresar then
 * checks the quantity and reads the product row again. It writes the raised stock to Productos and
 * inserts a MovimientosStock row that keeps the stock from before the change. After a successful
 * entry the form clears itself for the next product.
 */
using System;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Ingreso a Stock: adds a quantity to a product's stock and records the movement in
    /// MovimientosStock with the stock it had before.
    /// </summary>
    public partial class frmIngresarProducto : Form
    {
        /// <summary>
        /// Null means no product is chosen. The search sets it, btnIngresar refuses to run while it
        /// is null, and a successful entry resets it to null.
        /// </summary>
        private Productos itemProducto;

        public frmIngresarProducto()
        {
            InitializeComponent();
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marks the Enter key as handled so the text box does not take it, then runs the
                // same search as clicking Buscar.
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        /// <summary>
        /// Takes the product whose code or barcode is the text typed; otherwise the picker opens
        /// with that text.
        /// </summary>
        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                itemProducto = await Funciones.BuscarProducto(txtCodigo.Text);
                if (itemProducto == null)
                {
                    // The picker opens modally with the trimmed text. Whatever
                    // frmBuscarProductos.ItemProductos holds after it closes becomes the
                    // selection, and MostrarProducto deals with a null.
                    new frmBuscarProductos(txtCodigo.Text.Trim()).ShowDialog();
                    itemProducto = frmBuscarProductos.ItemProductos;
                }
                MostrarProducto();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar el producto: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// With no product, it only clears the label. Otherwise it puts the product's IdProducto in
        /// the code box, replacing what was typed even when the match was a barcode, and moves
        /// focus to the quantity box.
        /// </summary>
        private void MostrarProducto()
        {
            if (itemProducto == null)
            {
                lblProducto.Text = "";
                return;
            }
            txtCodigo.Text = itemProducto.IdProducto;
            lblProducto.Text = itemProducto.Descripcion + " - Stock actual: " + itemProducto.CantStock;
            txtCantidad.Select();
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only control keys such as Backspace, digits and the comma. No minus
            // sign can be typed, and the comma is the only decimal separator allowed; TryParse
            // later reads the text with the current culture.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
        }

        private async void btnIngresar_Click(object sender, EventArgs e)
        {
            if (itemProducto == null)
            {
                new frmMessageBox("Error", "Debe seleccionar un producto", "Error").ShowDialog();
                return;
            }
            // Empty, unparsable, zero and negative quantities all stop here, before anything is
            // written.
            if (!double.TryParse(txtCantidad.Text, out double cantidad) || cantidad <= 0)
            {
                new frmMessageBox("Error", "Debe ingresar una cantidad mayor a cero", "Error").ShowDialog();
                return;
            }
            // The button stays disabled while the awaits run, so a second click cannot start
            // another entry; the finally block turns it back on even after an error.
            btnIngresar.Enabled = false;
            try
            {
                // The product is read again, so the movement records the stock as it is now.
                Productos actual = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"Id\" = @Id", new { itemProducto.Id });
                MovimientosStock movimiento = new MovimientosStock
                {
                    Fecha = DateTime.Today,
                    Hora = DateTime.Now.ToString("HH:mm:ss"),
                    IdProducto = actual.IdProducto,
                    Descripcion = actual.Descripcion,
                    Cantidad = cantidad,
                    StockAnterior = actual.CantStock,
                    Usuario = frmLogin.itemUsuario.Usuario,
                    Observaciones = txtObservaciones.Text
                };
                // Example: a stored stock of 10 and a quantity of 2,5 give StockAnterior 10 and a
                // new CantStock of 12.5.
                actual.CantStock = actual.CantStock + cantidad;
                await ApiDB.UpdateAsync<Productos>("Productos", "Id", actual);
                await ApiDB.InsertAsync<MovimientosStock>("MovimientosStock", movimiento);
                new frmMessageBox("Stock", "Se ingresaron " + cantidad + " unidades de " + actual.Descripcion + ". Stock actual: " + actual.CantStock, "Info").ShowDialog();
                // Clearing the selection and passing null to MostrarProducto empties the label, so
                // the next entry needs a new search.
                itemProducto = null;
                txtCodigo.Text = "";
                txtCantidad.Text = "";
                txtObservaciones.Text = "";
                MostrarProducto();
                txtCodigo.Select();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al ingresar el stock: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnIngresar.Enabled = true;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
