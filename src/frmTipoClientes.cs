/*
 * Maintains client types and the categories each one checks. Loading fills the checked list from
 * the Categorias table before the grid is bound, so a row click can check the names it finds.
 * itemTipo holds the row being edited: when it is null, Guardar inserts a new type; otherwise
 * Guardar updates only the categories of the selected type. Every save or delete reloads the grid
 * through CargarTipos, which also clears the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Client types. Categorias lists, comma-separated with no spaces, the product categories
    /// that take the wholesale price when the sale is for a client of this type; empty means every
    /// category (frmVentas reads it as "TODOS"). Clients keep the type by its Descripcion, so the
    /// description of an existing type is not changed here.
    /// </summary>
    public partial class frmTipoClientes : Form
    {
        /// <summary>
        /// Set only by a grid click and cleared by Limpiar. It points into the list bound to the
        /// grid.
        /// </summary>
        private TipoClientes itemTipo;

        public frmTipoClientes()
        {
            InitializeComponent();
        }

        private async void frmTipoClientes_Load(object sender, EventArgs e)
        {
            try
            {
                List<Categorias> lstCategorias = await ApiDB.QueryAsync<Categorias>("Select * from \"Categorias\" order by \"Descripcion\"");
                foreach (Categorias item in lstCategorias)
                    clbCategorias.Items.Add(item.Descripcion);
                await CargarTipos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los tipos de cliente: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async System.Threading.Tasks.Task CargarTipos()
        {
            List<TipoClientes> lstTipos = await ApiDB.QueryAsync<TipoClientes>("Select * from \"TipoClientes\" order by \"Descripcion\"");
            dgvTipoClientes.DataSource = lstTipos;
            // Columns are found by property name, so renaming a property of TipoClientes makes
            // these lines throw.
            dgvTipoClientes.Columns["IdTipoClientes"].Visible = false;
            dgvTipoClientes.Columns["Descripcion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvTipoClientes.Columns["Categorias"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The rebound list holds new objects, so the selection is dropped rather than left
            // pointing into the previous list.
            Limpiar();
        }

        private void Limpiar()
        {
            itemTipo = null;
            txtDescripcion.Text = "";
            // Made editable again so that a new type can be named.
            txtDescripcion.ReadOnly = false;
            for (int i = 0; i < clbCategorias.Items.Count; i++)
                clbCategorias.SetItemChecked(i, false);
        }

        private void dgvTipoClientes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            // The previous type's categories are unchecked first, so only this type's categories
            // end up checked.
            Limpiar();
            itemTipo = (TipoClientes)dgvTipoClientes.Rows[e.RowIndex].DataBoundItem;
            txtDescripcion.Text = itemTipo.Descripcion;
            txtDescripcion.ReadOnly = true;
            // Empty entries are dropped, so an empty or null Categorias checks nothing. "A,B"
            // checks A and B by exact, case-sensitive match.
            foreach (string categoria in (itemTipo.Categorias ?? "").Split(',').Where(x => x != ""))
            {
                // A category no longer in the list stays checked, so saving keeps it.
                if (!clbCategorias.Items.Contains(categoria)) clbCategorias.Items.Add(categoria);
                clbCategorias.SetItemChecked(clbCategorias.Items.IndexOf(categoria), true);
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Limpiar();
            txtDescripcion.Select();
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim() == "")
            {
                new frmMessageBox("Tipo de Cliente", "Debe ingresar la descripción del tipo de cliente", "Error").ShowDialog();
                return;
            }
            try
            {
                // Checked items are joined in list order, which is alphabetical apart from any
                // unknown categories appended at the end. With none checked the result is an empty
                // string, which means every category.
                string strCategorias = string.Join(",", clbCategorias.CheckedItems.Cast<string>());
                // Only a new type needs the duplicate check, because a selected type's description
                // is read-only.
                if (itemTipo == null)
                {
                    // The sale looks the type up by its description, so two types may not share one.
                    List<TipoClientes> busTipo = await ApiDB.QueryAsync<TipoClientes>("Select * from \"TipoClientes\" where LOWER(\"Descripcion\") = LOWER(@Descripcion)", new { Descripcion = txtDescripcion.Text.Trim() });
                    if (busTipo.Count > 0)
                    {
                        new frmMessageBox("Error", "El tipo de cliente ingresado ya existe", "Error").ShowDialog();
                        return;
                    }
                    TipoClientes nvoTipo = new TipoClientes();
                    nvoTipo.Descripcion = txtDescripcion.Text.Trim();
                    nvoTipo.Categorias = strCategorias;
                    await ApiDB.InsertAsync("TipoClientes", nvoTipo);
                }
                else
                {
                    // Only Categorias changes; Descripcion and IdTipoClientes stay as they were
                    // loaded.
                    itemTipo.Categorias = strCategorias;
                    await ApiDB.UpdateAsync("TipoClientes", "IdTipoClientes", itemTipo);
                }
                await CargarTipos();
                new frmMessageBox("Tipo de Cliente", "Tipo de cliente guardado correctamente", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar el tipo de cliente: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnEliminar_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless a row was clicked since the last clear.
            if (itemTipo == null)
                return;
            DialogResult dialogResult = new frmMessageBox("Eliminar", "Está seguro que quiere eliminar el tipo de cliente: " + itemTipo.Descripcion + "?", "Pregunta").ShowDialog();
            // Any answer other than Yes cancels.
            if (dialogResult != DialogResult.Yes)
                return;
            try
            {
                await ApiDB.DeleteAsync("TipoClientes", "IdTipoClientes", itemTipo.IdTipoClientes);
                // Reloading clears itemTipo, so a second Eliminar click does nothing.
                await CargarTipos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al eliminar el tipo de cliente: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
