/*
 * Edits the Perfiles table as a matrix: a text column for the profile name plus one check-box
 * column per permission property found by reflection, built in the constructor. Each grid row
 * carries its Perfiles object in Tag. Load fills the rows from the table, Agregar inserts a new
 * profile with every permission NO and appends the stored row, and Guardar copies every row's
 * check boxes back into the Tag objects as SI or NO and updates them one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The profiles and the permissions each holds: one row per profile, one check box per
    /// permission column of Perfiles ("SI" checked, "NO" not). A new profile starts with none.
    /// </summary>
    public partial class frmUsuariosPerfiles : Form
    {
        // Every property after IdPerfiles and Perfil is a permission that
        // Funciones.ConsultarPerfilUsuario is asked for.
        private static readonly PropertyInfo[] Permisos = typeof(Perfiles).GetProperties().Skip(2).ToArray();

        public frmUsuariosPerfiles()
        {
            InitializeComponent();
            foreach (PropertyInfo permiso in Permisos)
            {
                // Each column is named after its property so AgregarFila and btnGuardar_Click can
                // find cells by permiso.Name. The header breaks before each capital that follows a
                // lowercase letter, so a property named VerStock shows "Ver" and "Stock" on two
                // lines, which the designer's 44-pixel wrapping header has room for.
                dgvPerfiles.Columns.Add(new DataGridViewCheckBoxColumn
                {
                    Name = permiso.Name,
                    HeaderText = System.Text.RegularExpressions.Regex.Replace(permiso.Name, "(?<=[a-z])(?=[A-Z])", "\n"),
                    Width = 86
                });
            }
        }

        private async void frmUsuariosPerfiles_Load(object sender, EventArgs e)
        {
            try
            {
                List<Perfiles> lstPerfiles = await ApiDB.QueryAsync<Perfiles>("Select * from \"Perfiles\" order by \"Perfil\"");
                foreach (Perfiles item in lstPerfiles)
                    AgregarFila(item);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los perfiles: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void AgregarFila(Perfiles item)
        {
            DataGridViewRow fila = dgvPerfiles.Rows[dgvPerfiles.Rows.Add()];
            // Tag keeps the object read from the table, including its IdPerfiles, which
            // btnGuardar_Click casts back and updates; rows must be added through here to carry
            // that object.
            fila.Tag = item;
            fila.Cells["colPerfil"].Value = item.Perfil;
            // Only the exact string "SI" checks a box; "NO", null or any other value shows
            // unchecked and is saved back as NO.
            foreach (PropertyInfo permiso in Permisos)
                fila.Cells[permiso.Name].Value = (permiso.GetValue(item) as string) == "SI";
        }

        private async void btnNuevo_Click(object sender, EventArgs e)
        {
            // Trimmed, so "  Admin " is checked and stored as "Admin", and a name made only of
            // spaces counts as empty.
            string perfil = txtPerfil.Text.Trim();
            if (perfil == "")
            {
                new frmMessageBox("Perfiles", "Ingrese el nombre del perfil", "Info").ShowDialog();
                return;
            }
            try
            {
                // An existing row with the same name stops the insert before anything is written.
                if (await ApiDB.QueryFirstOrDefaultAsync<Perfiles>("Select * from \"Perfiles\" where \"Perfil\" = @Perfil", new { Perfil = perfil }) != null)
                {
                    new frmMessageBox("Perfiles", "El perfil " + perfil + " ya existe", "Info").ShowDialog();
                    return;
                }
                Perfiles item = new Perfiles { Perfil = perfil };
                // Every permission starts as NO, so a new profile grants nothing until its boxes
                // are ticked and saved.
                foreach (PropertyInfo permiso in Permisos)
                    permiso.SetValue(item, "NO");
                await ApiDB.InsertAsync("Perfiles", item);
                // The row is read back after the insert so the Tag object is the stored one with
                // its IdPerfiles, not the local object, whose IdPerfiles was never set here.
                AgregarFila(await ApiDB.QueryFirstOrDefaultAsync<Perfiles>("Select * from \"Perfiles\" where \"Perfil\" = @Perfil", new { Perfil = perfil }));
                txtPerfil.Text = "";
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al crear el perfil: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            // Commits a check box still in edit mode so its last click is in Value before the rows
            // are read.
            dgvPerfiles.EndEdit();
            btnGuardar.Enabled = false;
            try
            {
                // Every row is written, changed or not, one awaited update at a time; if one
                // throws, the rows before it are already saved and the rest are not.
                foreach (DataGridViewRow fila in dgvPerfiles.Rows)
                {
                    Perfiles item = (Perfiles)fila.Tag;
                    foreach (PropertyInfo permiso in Permisos)
                        permiso.SetValue(item, Equals(fila.Cells[permiso.Name].Value, true) ? "SI" : "NO");
                    await ApiDB.UpdateAsync("Perfiles", "IdPerfiles", item);
                }
                // The logged-in user's permissions were read at login and change from the next one.
                new frmMessageBox("Perfiles", "Perfiles guardados. Los cambios rigen desde el próximo ingreso", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar los perfiles: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnGuardar.Enabled = true;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
