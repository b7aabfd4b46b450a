/*
 * Records stock entering a warehouse as one "INGRESO" row in MovimientosDepositos. The static
 * helpers load warehouse names, show a product on Enter, validate product and quantity, and build
 * the movement row; they take the controls as arguments so other warehouse forms can share them.
 * Guardar runs them in order: validate, check the warehouse, insert, then clear the form for the
 * next entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Enters a quantity of a product into a warehouse: one incoming ("INGRESO") movement.
    /// </summary>
    public partial class frmIngresarDeposito : Form
    {
        public frmIngresarDeposito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The warehouses' names, for the combo boxes of the warehouse forms.
        /// </summary>
        internal static async Task CargarDepositos(params ComboBox[] combos)
        {
            // One query serves every combo passed in; items are appended without clearing, so a
            // second call on the same combo lists each warehouse twice.
            List<Depositos> busDepositos = await ApiDB.QueryAsync<Depositos>("Select * from \"Depositos\" order by \"Descripcion\"");
            foreach (ComboBox cb in combos)
            {
                foreach (Depositos Item in busDepositos)
                    cb.Items.Add(Item.Descripcion);
                // Selecting index 0 leaves Text non-empty whenever a warehouse exists, and that is
                // what Guardar checks.
                if (cb.Items.Count > 0)
                    cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enter in the code box shows the product's description and moves on to the quantity.
        /// </summary>
        internal static async Task MostrarProducto(KeyPressEventArgs e, TextBox txtCodigo, Label lblDescripcion, TextBox txtCantidad)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Handled is set before the first await, because once the handler yields the key
                // event has finished and a later change would no longer suppress the Enter key.
                e.Handled = true;
                try
                {
                    Productos itemProducto = await Funciones.BuscarProducto(txtCodigo.Text);
                    // An unknown code shows "Producto inexistente" and leaves focus in the code
                    // box so it can be retyped.
                    lblDescripcion.Text = itemProducto?.Descripcion ?? "Producto inexistente";
                    if (itemProducto != null)
                        txtCantidad.Focus();
                }
                catch (Exception ex)
                {
                    new frmMessageBox("Error", "Error al buscar el producto: " + ex.Message, "Error").ShowDialog();
                }
            }
        }

        /// <summary>
        /// The product of the code box and the quantity, or null after telling which of them is wrong.
        /// </summary>
        internal static async Task<(Productos, double)?> ProductoYCantidad(TextBox txtCodigo, TextBox txtCantidad)
        {
            // The product is looked up again from the code box, so a code typed without pressing
            // Enter is still checked.
            Productos itemProducto = await Funciones.BuscarProducto(txtCodigo.Text);
            if (itemProducto == null)
            {
                new frmMessageBox("Error", "El código de producto ingresado no existe", "Error").ShowDialog();
                return null;
            }
            // TryParse follows the current culture; "0", "-3" and text that is not a number are
            // all rejected, and null tells the caller to stop.
            if (!double.TryParse(txtCantidad.Text, out double cantidad) || cantidad <= 0)
            {
                new frmMessageBox("Error", "Ingrese una cantidad mayor a cero", "Error").ShowDialog();
                return null;
            }
            return (itemProducto, cantidad);
        }

        internal static MovimientosDepositos Movimiento(Productos itemProducto, double cantidad, string deposito, string tipo, string observaciones)
        {
            // Fecha holds only the day, and Hora the 24-hour time as text. Usuario comes from
            // frmLogin.itemUsuario, which must be set or the dereference throws.
            return new MovimientosDepositos
            {
                Fecha = DateTime.Today,
                Hora = DateTime.Now.ToString("HH:mm:ss"),
                IdProducto = itemProducto.IdProducto,
                Descripcion = itemProducto.Descripcion,
                Cantidad = cantidad,
                Deposito = deposito,
                TipoMovimiento = tipo,
                Usuario = frmLogin.itemUsuario.Usuario,
                Observaciones = observaciones
            };
        }

        private async void frmIngresarDeposito_Load(object sender, EventArgs e)
        {
            try
            {
                await CargarDepositos(cbDeposito);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los depósitos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            await MostrarProducto(e, txtCodigo, lblDescripcion, txtCantidad);
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                var elegido = await ProductoYCantidad(txtCodigo, txtCantidad);
                if (elegido == null)
                    return;
                var (itemProducto, cantidad) = elegido.Value;
                // The warehouse is checked after product and quantity; an empty Text means the
                // combo has no items.
                if (cbDeposito.Text == "")
                {
                    new frmMessageBox("Error", "Seleccione un depósito", "Error").ShowDialog();
                    return;
                }

                await ApiDB.InsertAsync("MovimientosDepositos", Movimiento(itemProducto, cantidad, cbDeposito.Text, "INGRESO", txtObservaciones.Text));
                new frmMessageBox("Depósitos", "Se ingresaron " + cantidad + " de " + itemProducto.Descripcion + " en " + cbDeposito.Text, "Info").ShowDialog();
                // The fields are cleared only after the insert returns, so a failed save leaves
                // the entry on screen to retry.
                txtCodigo.Text = "";
                txtCantidad.Text = "";
                txtObservaciones.Text = "";
                lblDescripcion.Text = "";
                txtCodigo.Focus();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al ingresar los productos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
