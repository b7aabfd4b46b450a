/*
 * Creates a supplier from five text boxes and inserts it into Proveedores with Saldo 0. Only the
 * name is required; the other fields are stored trimmed, possibly empty.
 */
using System;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// A new supplier. Its balance starts at zero and changes only through its current account.
    /// </summary>
    public partial class frmNvoProveedor : Form
    {
        public frmNvoProveedor()
        {
            InitializeComponent();
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim() == "")
            {
                new frmMessageBox("Nuevo Proveedor", "Ingrese el nombre del proveedor", "Info").ShowDialog();
                return;
            }
            // Disabled while the insert runs so a second click cannot start another. The finally
            // block re-enables it whether the insert succeeds or fails.
            btnGuardar.Enabled = false;
            try
            {
                Proveedores item = new Proveedores
                {
                    Descripcion = txtDescripcion.Text.Trim(),
                    Cuit = txtCuit.Text.Trim(),
                    Direccion = txtDireccion.Text.Trim(),
                    Telefono = txtTelefono.Text.Trim(),
                    Mail = txtMail.Text.Trim(),
                    Saldo = 0
                };
                await ApiDB.InsertAsync("Proveedores", item);
                new frmMessageBox("Nuevo Proveedor", "Proveedor guardado", "Info").ShowDialog();
                // Reached only after the insert returned, so a failed save keeps the typed data on
                // screen.
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar el proveedor: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnGuardar.Enabled = true;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
