/*
 * Administers all user accounts from a grid bound to the Usuarios rows. The object behind the
 * selected row is edited in place and passed back, either for a new profile or a new password, or
 * its id is deleted. Profile names come from Perfiles at load and fill a drop-down list that
 * follows the grid selection. After a profile change or a deletion the grid is queried again; a
 * password change does not reload it. The account used to log in cannot be deleted, compared by
 * IdUsuarios with frmLogin.itemUsuario.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Lists the users; the selected one can get another profile or password, or be deleted
    /// (except the logged-in user).
    /// </summary>
    public partial class frmUsuariosADM : Form
    {
        public frmUsuariosADM()
        {
            InitializeComponent();
        }

        private async void frmUsuariosADM_Load(object sender, EventArgs e)
        {
            try
            {
                // Profiles are filled first so the combo already holds every name before users are
                // bound and a row can be selected.
                List<Perfiles> lstPerfiles = await ApiDB.QueryAsync<Perfiles>("Select * from \"Perfiles\" order by \"Perfil\"");
                foreach (Perfiles item in lstPerfiles)
                    cbPerfil.Items.Add(item.Perfil);
                await CargarUsuarios();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los usuarios: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async System.Threading.Tasks.Task CargarUsuarios()
        {
            // Each call binds a new list, so objects obtained from UsuarioSeleccionado before a
            // reload are no longer the grid's rows; the columns are hidden again after every bind
            // because binding regenerates them.
            dgvUsuarios.DataSource = await ApiDB.QueryAsync<Usuarios>("Select * from \"Usuarios\" order by \"Usuario\"");
            // Indexes follow the property order of Usuarios: the id and the password stay hidden.
            dgvUsuarios.Columns[0].Visible = false;
            dgvUsuarios.Columns[2].Visible = false;
            dgvUsuarios.AutoResizeColumns();
        }

        private Usuarios UsuarioSeleccionado()
        {
            // Null when the grid has no current row or its bound item is not a Usuarios; every
            // action below returns early on null.
            return dgvUsuarios.CurrentRow?.DataBoundItem as Usuarios;
        }

        private void dgvUsuarios_SelectionChanged(object sender, EventArgs e)
        {
            Usuarios item = UsuarioSeleccionado();
            // Only moves the combo to the row's profile; nothing is written until Cambiar Perfil
            // is clicked.
            if (item != null)
                cbPerfil.SelectedItem = item.Perfil;
        }

        private async void btnPerfil_Click(object sender, EventArgs e)
        {
            Usuarios item = UsuarioSeleccionado();
            // A selected user and a chosen profile are both required; otherwise the click is
            // ignored without a message.
            if (item == null || cbPerfil.SelectedItem == null)
                return;
            try
            {
                // The bound object itself is modified and passed whole to UpdateAsync together
                // with the table name and the key column name.
                item.Perfil = cbPerfil.SelectedItem.ToString();
                await ApiDB.UpdateAsync("Usuarios", "IdUsuarios", item);
                // The reload rebinds the grid; item is still the object from before it and is used
                // afterwards only for its name in the message.
                await CargarUsuarios();
                new frmMessageBox("Administrar Usuarios", "Perfil de " + item.Usuario + " modificado", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al modificar el perfil: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnPassword_Click(object sender, EventArgs e)
        {
            Usuarios item = UsuarioSeleccionado();
            if (item == null)
                return;
            // Empty or mismatched entries are refused before the object is touched.
            if (txtPassword.Text == "" || txtPassword.Text != txtRepetir.Text)
            {
                new frmMessageBox("Administrar Usuarios", "La nueva contraseña está vacía o no coincide", "Info").ShowDialog();
                return;
            }
            try
            {
                item.Password = txtPassword.Text;
                await ApiDB.UpdateAsync("Usuarios", "IdUsuarios", item);
                // The boxes are cleared only after a successful update, so on an error the typed
                // values stay for another try; no reload is needed since the password column is
                // hidden.
                txtPassword.Text = "";
                txtRepetir.Text = "";
                new frmMessageBox("Administrar Usuarios", "Contraseña de " + item.Usuario + " modificada", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al modificar la contraseña: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnEliminar_Click(object sender, EventArgs e)
        {
            Usuarios item = UsuarioSeleccionado();
            if (item == null)
                return;
            // Compared by id, not by name, with the user who logged in.
            if (item.IdUsuarios == frmLogin.itemUsuario.IdUsuarios)
            {
                new frmMessageBox("Administrar Usuarios", "No puede eliminar el usuario con el que ingresó", "Info").ShowDialog();
                return;
            }
            // The Pregunta dialog must return DialogResult.Yes to go on; any other result cancels
            // the deletion.
            if (new frmMessageBox("Administrar Usuarios", "¿Eliminar el usuario " + item.Usuario + "?", "Pregunta").ShowDialog() != DialogResult.Yes)
                return;
            try
            {
                // Only the id is sent for the delete; the reload that follows removes the row from
                // the grid.
                await ApiDB.DeleteAsync("Usuarios", "IdUsuarios", item.IdUsuarios);
                await CargarUsuarios();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al eliminar el usuario: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
