/*
 * Creates a user once the name, password and profile are filled, both passwords match and the name
 * is not already in Usuarios. Load fills cbPerfil from Perfiles; because that combo is a drop-down
 * list, only loaded profiles can be chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// A new user: name, password typed twice and profile. A name already in use is refused.
    /// </summary>
    public partial class frmNvoUsuario : Form
    {
        public frmNvoUsuario()
        {
            InitializeComponent();
        }

        private async void frmNvoUsuario_Load(object sender, EventArgs e)
        {
            try
            {
                // If this fails the list stays empty, and saving is then refused because no
                // profile can be selected.
                List<Perfiles> lstPerfiles = await ApiDB.QueryAsync<Perfiles>("Select * from \"Perfiles\" order by \"Perfil\"");
                foreach (Perfiles item in lstPerfiles)
                    cbPerfil.Items.Add(item.Perfil);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los perfiles: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is not, so spaces in it are kept and a password
            // of one space counts as filled.
            string usuario = txtUsuario.Text.Trim();
            if (usuario == "" || txtPassword.Text == "" || cbPerfil.SelectedItem == null)
            {
                new frmMessageBox("Nuevo Usuario", "Complete el usuario, la contraseña y el perfil", "Info").ShowDialog();
                return;
            }
            if (txtPassword.Text != txtRepetir.Text)
            {
                new frmMessageBox("Nuevo Usuario", "Las contraseñas no coinciden", "Info").ShowDialog();
                return;
            }
            btnGuardar.Enabled = false;
            try
            {
                // Checks the trimmed name, the same value inserted below, with the equality the
                // database applies.
                Usuarios busUsuario = await ApiDB.QueryFirstOrDefaultAsync<Usuarios>("Select * from \"Usuarios\" where \"Usuario\" = @Usuario", new { Usuario = usuario });
                if (busUsuario != null)
                {
                    new frmMessageBox("Nuevo Usuario", "El usuario " + usuario + " ya existe", "Info").ShowDialog();
                    // Returning inside try still runs finally, so the button is re-enabled for a
                    // corrected name.
                    return;
                }
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = usuario, Password = txtPassword.Text, Perfil = cbPerfil.SelectedItem.ToString() });
                new frmMessageBox("Nuevo Usuario", "Usuario creado", "Info").ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al crear el usuario: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                // Runs on every outcome after the button was disabled, including the
                // duplicate-name return.
                btnGuardar.Enabled = true;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
