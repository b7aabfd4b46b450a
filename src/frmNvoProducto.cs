/*
 * Lets the user create a product or edit the one passed in, then writes it and its component list
 * to the database, or writes a QR label from it. Load fills the supplier and category lists from
 * their tables, then fills the fields from the given product or from defaults, and for an edit
 * loads its stored component rows into dgvHijos. LeerCampos checks the fields and builds a
 * Productos from them. Saving and label printing both go through it. Saving checks each component
 * against Productos, inserts or updates the product, then replaces all of its ProductosHijo rows
 * with the grid's rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// New product, or the product given to the constructor to modify (its code can't change).
    /// A bundle (Hijos "SI") lists its components in ProductosHijo: code and quantity per unit.
    /// </summary>
    public partial class frmNvoProducto : Form
    {
        /// <summary>
        /// Null when creating. The second constructor sets it when editing. Load and
        /// btnGuardar_Click branch on it, and its Id is what the update targets.
        /// </summary>
        private Productos itemProducto;

        public frmNvoProducto()
        {
            InitializeComponent();
        }

        public frmNvoProducto(Productos itemProducto)
        {
            InitializeComponent();
            this.itemProducto = itemProducto;
        }

        private async void frmNvoProducto_Load(object sender, EventArgs e)
        {
            try
            {
                // The blank first entry lets no supplier be chosen, matching the "" default of a
                // new product; the same holds for categories below.
                cbProveedor.Items.Add("");
                foreach (Proveedores item in await ApiDB.QueryAsync<Proveedores>("Select * from \"Proveedores\" order by \"Descripcion\""))
                    cbProveedor.Items.Add(item.Descripcion);
                cbCategoria.Items.Add("");
                foreach (Categorias item in await ApiDB.QueryAsync<Categorias>("Select * from \"Categorias\" order by \"Descripcion\""))
                    cbCategoria.Items.Add(item.Descripcion);

                // A new product starts with IVA 21, currency PES, no stock control, no components
                // and public sale "SI"; these pick the initial combo entries through Seleccionar.
                Productos datos = itemProducto ?? new Productos { Proveedor = "", Categoria = "", IVA = 21, Moneda = "PES", ControlaStock = "NO", Hijos = "NO", VentaPublico = "SI" };
                if (itemProducto != null)
                {
                    Text = "Modificar Producto";
                    // Locking the code keeps item.IdProducto equal to the stored one, which the
                    // ProductosHijo delete at save is keyed on.
                    txtIdProducto.ReadOnly = true;
                }
                txtIdProducto.Text = datos.IdProducto;
                txtCodigoBarras.Text = datos.CodigoBarras;
                txtDescripcion.Text = datos.Descripcion;
                Seleccionar(cbProveedor, datos.Proveedor);
                Seleccionar(cbCategoria, datos.Categoria);
                // IVA is matched as text, so 21 becomes "21" and must equal a cbIVA entry exactly
                // or Seleccionar adds it as a new one.
                Seleccionar(cbIVA, datos.IVA.ToString());
                Seleccionar(cbMoneda, datos.Moneda);
                Seleccionar(cbControlaStock, datos.ControlaStock);
                Seleccionar(cbVentaPublico, datos.VentaPublico);
                Seleccionar(cbHijos, datos.Hijos);
                // "0.00####" shows at least two and at most six decimals: 12.5 gives "12.50" and
                // 0.1234567 gives "0.123457".
                txtPrecioCosto.Text = datos.PrecioCosto.ToString("0.00####");
                txtPrecioPublico.Text = datos.PrecioPublico.ToString("0.00####");
                txtPrecioMayorista.Text = datos.PrecioMayorista.ToString("0.00####");
                txtCantStock.Text = datos.CantStock.ToString();

                if (itemProducto != null)
                {
                    // Only an edit has stored components. Rows come back in Id order with the code
                    // in cell 0 and the quantity in cell 1, the same cells btnGuardar_Click reads.
                    foreach (ProductosHijo hijo in await ApiDB.QueryAsync<ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = @IdProducto order by \"Id\"", new { itemProducto.IdProducto }))
                        dgvHijos.Rows.Add(hijo.IdProductoHijo, hijo.Cantidad.ToString());
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the form open with whatever was filled before the error.
                new frmMessageBox("Error", "Error al cargar el producto: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Selects the value, adding it first when the list doesn't have it (a category removed
        /// since, or one that came from an import).
        /// </summary>
        private static void Seleccionar(ComboBox cb, string valor)
        {
            // A null value becomes "", because ComboBox.Items.Add rejects null.
            valor = valor ?? "";
            // Contains compares with Equals, so the match is exact and case-sensitive: "si" would
            // be added beside "SI".
            if (!cb.Items.Contains(valor))
                cb.Items.Add(valor);
            cb.SelectedItem = valor;
        }

        private void cbHijos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid keeps its rows while disabled; saving ignores them unless Hijos is "SI".
            dgvHijos.Enabled = cbHijos.Text == "SI";
        }

        /// <summary>
        /// The product as the fields give it, or null (after a message) when they are incomplete.
        /// </summary>
        private Productos LeerCampos()
        {
            // Trimmed, so a code or description made only of spaces counts as empty.
            if (txtIdProducto.Text.Trim() == "" || txtDescripcion.Text.Trim() == "")
            {
                new frmMessageBox("Error", "Debe ingresar el código y la descripción del producto", "Error").ShowDialog();
                return null;
            }
            // double.TryParse uses the current culture's decimal separator. The checks
            // short-circuit, so only the first bad value is reached, and all five share one
            // message.
            if (!double.TryParse(cbIVA.Text, out double iva) || !double.TryParse(txtPrecioCosto.Text, out double costo) || !double.TryParse(txtPrecioPublico.Text, out double publico)
                || !double.TryParse(txtPrecioMayorista.Text, out double mayorista) || !double.TryParse(txtCantStock.Text, out double stock))
            {
                new frmMessageBox("Error", "El IVA, los precios y el stock deben ser números", "Error").ShowDialog();
                return null;
            }
            // Id is left unset here; the edit path copies it in before updating.
            return new Productos
            {
                IdProducto = txtIdProducto.Text.Trim(),
                CodigoBarras = txtCodigoBarras.Text.Trim(),
                Descripcion = txtDescripcion.Text.Trim(),
                Proveedor = cbProveedor.Text,
                Categoria = cbCategoria.Text,
                IVA = iva,
                PrecioCosto = costo,
                PrecioPublico = publico,
                PrecioMayorista = mayorista,
                CantStock = stock,
                ControlaStock = cbControlaStock.Text,
                Hijos = cbHijos.Text,
                Moneda = cbMoneda.Text,
                VentaPublico = cbVentaPublico.Text
            };
        }

        /// <summary>
        /// Order matters: fields are read, then every component is checked, then a new code is
        /// checked for duplicates, and only then does anything get written.
        /// </summary>
        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                Productos item = LeerCampos();
                if (item == null)
                    return;

                List<ProductosHijo> lstHijos = new List<ProductosHijo>();
                // With Hijos not "SI" the list stays empty, so on an edit the delete below removes
                // any components the product had.
                if (item.Hijos == "SI")
                {
                    foreach (DataGridViewRow fila in dgvHijos.Rows)
                    {
                        // Skips the blank entry row an editable grid shows at the bottom.
                        if (fila.IsNewRow)
                            continue;
                        // Convert.ToString gives "" for an empty cell.
                        string codigo = Convert.ToString(fila.Cells[0].Value).Trim();
                        // One lookup per row. The first row with an unknown code or a quantity
                        // that is not above zero (for example "0" or "-1") stops the save before
                        // anything is written; "0.5" is accepted.
                        if (!double.TryParse(Convert.ToString(fila.Cells[1].Value), out double cantidad) || cantidad <= 0
                            || await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @codigo", new { codigo }) == null)
                        {
                            new frmMessageBox("Error", "El componente " + codigo + " no existe o su cantidad no es válida", "Error").ShowDialog();
                            return;
                        }
                        lstHijos.Add(new ProductosHijo { IdProducto = item.IdProducto, IdProductoHijo = codigo, Cantidad = cantidad });
                    }
                    // "SI" with only the blank entry row is refused.
                    if (lstHijos.Count == 0)
                    {
                        new frmMessageBox("Error", "Debe ingresar los componentes del producto", "Error").ShowDialog();
                        return;
                    }
                }

                if (itemProducto == null)
                {
                    // Only new products are checked; an edit cannot change the code.
                    if (await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @IdProducto", new { item.IdProducto }) != null)
                    {
                        new frmMessageBox("Error", "El código de producto ingresado ya existe", "Error").ShowDialog();
                        return;
                    }
                    await ApiDB.InsertAsync<Productos>("Productos", item);
                }
                else
                {
                    // LeerCampos does not set Id, so this makes the update hit the loaded row.
                    item.Id = itemProducto.Id;
                    await ApiDB.UpdateAsync<Productos>("Productos", "Id", item);
                    // All stored components of the code are removed and the current list is
                    // inserted below, so rows deleted in the grid disappear from the database.
                    await ApiDB.DeleteAsync("ProductosHijo", "IdProducto", item.IdProducto);
                }
                if (lstHijos.Count > 0)
                    await ApiDB.InsertAsync<ProductosHijo>("ProductosHijo", lstHijos);

                new frmMessageBox("Producto", "Producto guardado correctamente", "Info").ShowDialog();
                // The form closes only after every write succeeded; on an exception it stays open.
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar el producto: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Writes the label QrProductos\code.pdf with the QR of the barcode (of the code when the
        /// product has none); the sale screen's Código de barras box looks up the barcode only.
        /// </summary>
        private void btnImprimirQr_Click(object sender, EventArgs e)
        {
            try
            {
                Productos item = LeerCampos();
                if (item == null)
                    return;
                // The QR holds the barcode, or the code when the barcode is empty. LeerCampos
                // trims, so a barcode of only spaces also falls back to the code.
                GenerarQr.GenerarPdf(item, item.CodigoBarras != "" ? item.CodigoBarras : item.IdProducto, item.IdProducto);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No viewer opened the label: the file stays written and nothing else happens.
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al imprimir la etiqueta: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
