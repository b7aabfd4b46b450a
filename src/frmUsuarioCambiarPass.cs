/*
 * Lets the logged-in user change their own password. The new value must be non-empty and typed the
 * same twice. The stored row for frmLogin.itemUsuario's IdUsuarios is then read again, and its
 * Password is compared with the current one typed. Only on a match is the row updated and the
 * cached login object given the new password.
 */
using System;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Changes the logged-in user's password: the current one is checked against the stored row
    /// and the new one is typed twice.
    /// </summary>
    public partial class frmUsuarioCambiarPass : Form
    {
        public frmUsuarioCambiarPass()
        {
            InitializeComponent();
            // frmLogin.itemUsuario must already be set when this form is built; the label is
            // filled once and not refreshed.
            lblUsuario.Text = "Usuario: " + frmLogin.itemUsuario.Usuario;
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            // This check runs before any database call, and spaces typed at either end are kept as
            // part of the password.
            if (txtNueva.Text == "" || txtNueva.Text != txtRepetir.Text)
            {
                new frmMessageBox("Cambiar Contraseña", "La nueva contraseña está vacía o no coincide", "Info").ShowDialog();
                return;
            }
            // Disabled while awaiting so a second click cannot start another update; the finally
            // block re-enables it on every exit, including the early return for a wrong current
            // password.
            btnGuardar.Enabled = false;
            try
            {
                Usuarios busUsuario = await ApiDB.QueryFirstOrDefaultAsync<Usuarios>("Select * from \"Usuarios\" where \"IdUsuarios\" = @Id", new { Id = frmLogin.itemUsuario.IdUsuarios });
                // Compared with the freshly read row rather than the cached login copy; a missing
                // row is reported the same as a wrong password.
                if (busUsuario == null || busUsuario.Password != txtActual.Text)
                {
                    new frmMessageBox("Cambiar Contraseña", "La contraseña actual es incorrecta", "Info").ShowDialog();
                    return;
                }
                busUsuario.Password = txtNueva.Text;
                await ApiDB.UpdateAsync("Usuarios", "IdUsuarios", busUsuario);
                // Keeps the cached login object in step with the stored row without another query.
                frmLogin.itemUsuario.Password = busUsuario.Password;
                new frmMessageBox("Cambiar Contraseña", "Contraseña modificada", "Info").ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cambiar la contraseña: " + ex.Message, "Error").ShowDialog();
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
