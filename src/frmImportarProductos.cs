/*
 * Reads the first sheet of an .xlsx into a DataTable and upserts each row into Productos, keyed by
 * IdProducto. LeerHoja turns the header row into column names and the later rows into object
 * cells. Examinar only previews the file. Importar reads it again, so the import uses the file's
 * current contents. Each row's product is looked up or given defaults, Asignar copies the row's
 * non-empty cells over it, and the row is then inserted, updated or counted as skipped.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataReader;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Imports products from the first sheet of an .xlsx: its first row names the columns (the
    /// ones in Columnas), each further row is a product, found by IdProducto.
    /// </summary>
    public partial class frmImportarProductos : Form
    {
        /// <summary>
        /// Each name must match a Productos property exactly, case included, because Asignar finds
        /// the property by reflection under this name.
        /// </summary>
        private static readonly string[] Columnas = { "IdProducto", "CodigoBarras", "Descripcion", "Proveedor", "Categoria", "IVA", "PrecioCosto",
            "PrecioPublico", "PrecioMayorista", "CantStock", "ControlaStock", "Moneda", "VentaPublico" };

        public frmImportarProductos()
        {
            InitializeComponent();
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
            {
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return;
                txtArchivo.Text = dialogo.FileName;
            }
            try
            {
                // Only a preview: nothing is written until Importar.
                dgvProductos.DataSource = LeerHoja(txtArchivo.Text);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al leer el archivo: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// The sheet as a table named by its first row; the cells keep the type they have in the
        /// file (numbers as double). Empty rows are left out.
        /// </summary>
        private static DataTable LeerHoja(string ruta)
        {
            DataTable tabla = new DataTable();
            // ExcelReaderFactory picks the reader from the file's content. NextResult is never
            // called, so only the first sheet is read.
            using (FileStream stream = File.Open(ruta, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    // The first row read becomes the header: each cell, trimmed, names a column of
                    // type object. A repeated name makes Columns.Add throw, and the callers show
                    // that as an error.
                    if (tabla.Columns.Count == 0)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                            tabla.Columns.Add(Convert.ToString(reader.GetValue(i)).Trim(), typeof(object));
                        continue;
                    }
                    object[] valores = new object[tabla.Columns.Count];
                    // Math.Min keeps a wider row from indexing past the header. Cells beyond a
                    // shorter row stay null.
                    for (int i = 0; i < Math.Min(reader.FieldCount, valores.Length); i++)
                        valores[i] = reader.GetValue(i);
                    // Convert.ToString turns null into "", so a row whose cells are all null or
                    // blanks is left out.
                    if (valores.Any(v => Convert.ToString(v).Trim() != ""))
                        tabla.Rows.Add(valores);
                }
            }
            return tabla;
        }

        private async void btnImportar_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtArchivo.Text))
            {
                new frmMessageBox("Error", "Debe elegir el archivo a importar", "Error").ShowDialog();
                return;
            }
            // The button stays disabled during the whole run so a second click can't start an
            // overlapping import. The finally re-enables it, also on the early return for a
            // missing IdProducto column.
            btnImportar.Enabled = false;
            int nuevos = 0, actualizados = 0, omitidos = 0;
            try
            {
                DataTable tabla = LeerHoja(txtArchivo.Text);
                dgvProductos.DataSource = tabla;
                if (!tabla.Columns.Contains("IdProducto"))
                {
                    new frmMessageBox("Error", "El archivo no tiene la columna IdProducto", "Error").ShowDialog();
                    return;
                }
                foreach (DataRow fila in tabla.Rows)
                {
                    string id = Convert.ToString(fila["IdProducto"]).Trim();
                    // A blank id skips the query, and the check below counts the row as skipped.
                    Productos item = id == "" ? null : await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @id", new { id });
                    bool nuevo = item == null;
                    if (nuevo)
                        item = new Productos { IdProducto = id, CodigoBarras = "", Descripcion = "", Proveedor = "", Categoria = "", IVA = 21, ControlaStock = "NO", Hijos = "NO", Moneda = "PES", VentaPublico = "SI" };
                    // Asignar runs before the Descripcion test. An existing product passes with
                    // its stored description, while a new one needs a Descripcion cell. Example: a
                    // new id with only PrecioPublico filled is skipped. A bad number also skips
                    // the row, and nothing changed on item is saved.
                    if (id == "" || !Asignar(item, fila) || item.Descripcion == "")
                    {
                        omitidos++;
                        continue;
                    }
                    if (nuevo)
                    {
                        await ApiDB.InsertAsync<Productos>("Productos", item);
                        nuevos++;
                    }
                    else
                    {
                        // The update is keyed on the Id read from the database, not on IdProducto.
                        await ApiDB.UpdateAsync<Productos>("Productos", "Id", item);
                        actualizados++;
                    }
                }
                new frmMessageBox("Importar", "Productos nuevos: " + nuevos + ". Productos actualizados: " + actualizados + ". Filas omitidas: " + omitidos + ".", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                // Rows saved before the exception stay saved. The counts show how far the loop
                // got.
                new frmMessageBox("Error", "Error al importar (nuevos: " + nuevos + ", actualizados: " + actualizados + "): " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnImportar.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the row's non-empty cells of the named columns to the product; false when a
        /// number column holds something that isn't a number.
        /// </summary>
        private static bool Asignar(Productos item, DataRow fila)
        {
            // Only columns present in the sheet are visited, so the product's other values stay as
            // they are.
            foreach (string columna in Columnas.Where(c => fila.Table.Columns.Contains(c)))
            {
                object valor = fila[columna];
                string texto = Convert.ToString(valor).Trim();
                // A blank cell never clears a stored value.
                if (texto == "")
                    continue;
                var propiedad = typeof(Productos).GetProperty(columna);
                // A number property takes a cell already read as double, or else text parsed in
                // the current culture. "abc" in PrecioCosto fails the row. Other properties get
                // the trimmed text, so a numeric CodigoBarras cell is stored in its string form.
                if (propiedad.PropertyType == typeof(double))
                {
                    if (!(valor is double numero) && !double.TryParse(texto, out numero))
                        return false;
                    propiedad.SetValue(item, numero);
                }
                else
                    propiedad.SetValue(item, texto);
            }
            return true;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
