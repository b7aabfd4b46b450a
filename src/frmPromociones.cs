/*
 * Maintains promotions and the products each one discounts. Load sets the combo defaults and loads
 * all promotions; CargarPromociones binds them and then loads the products of the promotion named
 * in txtNombre. Clicking a promotion copies it into the editor fields and reloads its products.
 * Saving, adding products and the product query all identify the promotion by the name in
 * txtNombre, not by the selected row. The two lists back the grids, so a row index maps straight
 * to a list item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Promotions (ListaPromociones) and their products (ProductosPromociones). The sale applies
    /// the discount of the active promotions running today; with ControlaCantidad "SI" Cantidad is
    /// the quota of units left, which each sale consumes.
    /// </summary>
    public partial class frmPromociones : Form
    {
        /// <summary>
        /// The promotions grid's data source. Click handling reads it by row index, so it must be
        /// replaced together with the grid's DataSource.
        /// </summary>
        private List<ListaPromociones> lstPromociones = new List<ListaPromociones>();
        private List<ProductosPromociones> lstProductos = new List<ProductosPromociones>();

        public frmPromociones()
        {
            InitializeComponent();
        }

        private async void frmPromociones_Load(object sender, EventArgs e)
        {
            // Setting Text selects the matching entry, so a new product defaults to active with no
            // quantity control.
            cbActiva.Text = "SI";
            cbControlaCantidad.Text = "NO";
            await CargarPromociones();
        }

        private async Task CargarPromociones()
        {
            try
            {
                // Newest start dates first, ties ordered by name.
                lstPromociones = await ApiDB.QueryAsync<ListaPromociones>("Select * from \"ListaPromociones\" order by \"FechaDesde\" desc, \"NombrePromocion\"");
                dgvPromociones.DataSource = lstPromociones;
                // Columns are chosen by index, following the property order of ListaPromociones.
                // Reordering its properties would hide or date-format other columns.
                dgvPromociones.Columns[0].Visible = false;
                dgvPromociones.Columns[2].DefaultCellStyle.Format = "dd/MM/yyyy";
                dgvPromociones.Columns[3].DefaultCellStyle.Format = "dd/MM/yyyy";
                dgvPromociones.AutoResizeColumns();
                // Reloads the products for whatever name txtNombre holds, such as a promotion just
                // saved.
                await CargarProductos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar las promociones: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// The products of the promotion named in txtNombre.
        /// </summary>
        private async Task CargarProductos()
        {
            // There is no try here, so a failure propagates to the caller, and each caller catches
            // it.
            lstProductos = await ApiDB.QueryAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = @Nombre order by \"IdProducto\"", new { Nombre = txtNombre.Text.Trim() });
            dgvProductos.DataSource = lstProductos;
            dgvProductos.Columns[0].Visible = false;
            dgvProductos.Columns[1].Visible = false;
            dgvProductos.AutoResizeColumns();
        }

        private async void dgvPromociones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row gives RowIndex -1 and is ignored; the upper bound guards against a
            // grid out of step with the list.
            if (e.RowIndex < 0 || e.RowIndex >= lstPromociones.Count)
                return;
            ListaPromociones item = lstPromociones[e.RowIndex];
            txtNombre.Text = item.NombrePromocion;
            dtpDesde.Value = item.FechaDesde;
            dtpHasta.Value = item.FechaHasta;
            // cbControlaCantidad is left alone because quantity control is stored per product, not
            // per promotion.
            cbActiva.Text = item.Activa;
            try
            {
                await CargarProductos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los productos: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Saves the promotion named in txtNombre: a new one, or the dates and state of the one
        /// with that name.
        /// </summary>
        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            string nombre = txtNombre.Text.Trim();
            if (nombre == "")
            {
                new frmMessageBox("Error", "Debe ingresar el nombre de la promoción", "Error").ShowDialog();
                return;
            }
            // Compares dates only, so a promotion that starts and ends on the same day is allowed.
            if (dtpHasta.Value.Date < dtpDesde.Value.Date)
            {
                new frmMessageBox("Error", "La fecha hasta no puede ser anterior a la fecha desde", "Error").ShowDialog();
                return;
            }
            try
            {
                // Found by name. An existing promotion keeps its IdListaPromociones and is
                // updated; a new one has Id 0 and is inserted. A changed name therefore creates
                // another promotion instead of renaming.
                ListaPromociones item = await ApiDB.QueryFirstOrDefaultAsync<ListaPromociones>("Select * from \"ListaPromociones\" where \"NombrePromocion\" = @nombre", new { nombre })
                    ?? new ListaPromociones { NombrePromocion = nombre };
                // .Date stores midnight, dropping the picker's time of day.
                item.FechaDesde = dtpDesde.Value.Date;
                item.FechaHasta = dtpHasta.Value.Date;
                item.Activa = cbActiva.Text;
                if (item.IdListaPromociones == 0)
                    await ApiDB.InsertAsync<ListaPromociones>("ListaPromociones", item);
                else
                    await ApiDB.UpdateAsync<ListaPromociones>("ListaPromociones", "IdListaPromociones", item);
                new frmMessageBox("Promociones", "Promoción guardada correctamente", "Info").ShowDialog();
                await CargarPromociones();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar la promoción: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Adds the product to the promotion, or changes its discount and quota when it is in it
        /// already.
        /// </summary>
        private async void btnAgregar_Click(object sender, EventArgs e)
        {
            string nombre = txtNombre.Text.Trim();
            // Stays 0 when quantity is not controlled, so that is the Cantidad stored then.
            double cantidad = 0;
            // The discount must lie above 0 and at most 100: 15 and 100 pass, 0 and 150 fail. With
            // control "SI" the quantity must also parse and be above zero.
            if (!double.TryParse(txtDescuento.Text, out double descuento) || descuento <= 0 || descuento > 100
                || (cbControlaCantidad.Text == "SI" && (!double.TryParse(txtCantidad.Text, out cantidad) || cantidad <= 0)))
            {
                new frmMessageBox("Error", "El descuento debe ser un porcentaje entre 0 y 100 y, si controla cantidad, la cantidad mayor a cero", "Error").ShowDialog();
                return;
            }
            try
            {
                // Products can only be attached to a promotion already stored under this name.
                if (await ApiDB.QueryFirstOrDefaultAsync<ListaPromociones>("Select * from \"ListaPromociones\" where \"NombrePromocion\" = @nombre", new { nombre }) == null)
                {
                    new frmMessageBox("Error", "Debe guardar la promoción antes de agregarle productos", "Error").ShowDialog();
                    return;
                }
                Productos producto = await Funciones.BuscarProducto(txtIdProducto.Text);
                if (producto == null)
                {
                    new frmMessageBox("Error", "El producto ingresado no existe", "Error").ShowDialog();
                    return;
                }
                // A product already in the loaded list is updated in place instead of inserted
                // again, so it appears once in the promotion through this form.
                ProductosPromociones item = lstProductos.FirstOrDefault(x => x.IdProducto == producto.IdProducto)
                    ?? new ProductosPromociones { NombrePromocion = nombre, IdProducto = producto.IdProducto };
                item.PorcentajeDescuento = descuento;
                item.ControlaCantidad = cbControlaCantidad.Text;
                item.Cantidad = cantidad;
                if (item.IdProductosPromociones == 0)
                    await ApiDB.InsertAsync<ProductosPromociones>("ProductosPromociones", item);
                else
                    await ApiDB.UpdateAsync<ProductosPromociones>("ProductosPromociones", "IdProductosPromociones", item);
                // Fields are cleared only after a successful write, ready for the next product.
                txtIdProducto.Text = "";
                txtDescuento.Text = "";
                txtCantidad.Text = "";
                await CargarProductos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al agregar el producto: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnQuitar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty; the index check guards against a grid out
            // of step with the list.
            if (dgvProductos.CurrentRow == null || dgvProductos.CurrentRow.Index >= lstProductos.Count)
                return;
            ProductosPromociones item = lstProductos[dgvProductos.CurrentRow.Index];
            // Anything but Yes leaves the product in the promotion.
            if (new frmMessageBox("Promociones", "Desea quitar el producto " + item.IdProducto + " de la promoción?", "Pregunta").ShowDialog() != DialogResult.Yes)
                return;
            try
            {
                // Deletes by the row's own id, so only this product's entry in this promotion is
                // removed.
                await ApiDB.DeleteAsync("ProductosPromociones", "IdProductosPromociones", item.IdProductosPromociones);
                await CargarProductos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al quitar el producto: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
