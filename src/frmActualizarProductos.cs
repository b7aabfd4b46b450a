/*
 * Two steps share lstRemotos. On opening, the form fetches the remote list and shows its codes and
 * prices read-only. Actualizar then goes through every local product, takes the three prices from
 * the remote product with the same IdProducto and saves each one at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Actualizar Remoto: brings from the vendor's service the product list named by the
    /// ActualizaProductos parameter and copies its prices to the products with the same code.
    /// </summary>
    public partial class frmActualizarProductos : Form
    {
        /// <summary>
        /// Stays null until Load gets a successful answer; while it is null or empty, Actualizar
        /// does nothing.
        /// </summary>
        private List<Productos> lstRemotos;

        public frmActualizarProductos()
        {
            InitializeComponent();
        }

        private async void frmActualizarProductos_Load(object sender, EventArgs e)
        {
            string lista = frmLogin.itemParametros["ActualizaProductos"];
            lblLista.Text = "Lista remota: " + lista;
            try
            {
                // The list name is escaped because it becomes part of the address path. An
                // unsuccessful answer comes back as null rather than as an exception.
                lstRemotos = await FuncionesApi.ObtenerObjetoAsync<List<Productos>>($"Datos/ListaProductos/{FuncionesApi.ClaveApi}/{Uri.EscapeDataString(lista)}");
                if (lstRemotos == null)
                {
                    new frmMessageBox("Productos", "La lista remota " + lista + " no está disponible", "Info").ShowDialog();
                    return;
                }
                dgvProductos.DataSource = lstRemotos.Select(x => new { x.IdProducto, x.Descripcion, x.PrecioCosto, x.PrecioPublico, x.PrecioMayorista }).ToList();
                // Indexes 2 to 4 are the three prices, in the order of the projection above;
                // reordering that projection shifts them.
                for (int i = 2; i < 5; i++)
                    dgvProductos.Columns[i].DefaultCellStyle.Format = "N2";
                dgvProductos.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al obtener la lista remota: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnActualizar_Click(object sender, EventArgs e)
        {
            if (lstRemotos == null || lstRemotos.Count == 0)
                return;
            // Disabled so a second click can't start another pass while this one awaits; finally
            // turns it back on, even after an error.
            btnActualizar.Enabled = false;
            int actualizados = 0;
            try
            {
                foreach (Productos local in await ApiDB.QueryAsync<Productos>("Select * from \"Productos\""))
                {
                    Productos remoto = lstRemotos.FirstOrDefault(x => x.IdProducto == local.IdProducto);
                    if (remoto == null)
                        continue;
                    local.PrecioCosto = remoto.PrecioCosto;
                    local.PrecioPublico = remoto.PrecioPublico;
                    local.PrecioMayorista = remoto.PrecioMayorista;
                    // Each save is separate, so a failure partway leaves the earlier products
                    // updated; the error message reports how many.
                    await ApiDB.UpdateAsync<Productos>("Productos", "Id", local);
                    actualizados++;
                }
                new frmMessageBox("Productos", "Se actualizaron los precios de " + actualizados + " productos", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al actualizar los productos (actualizados: " + actualizados + "): " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnActualizar.Enabled = true;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
