/*
 * Lists the promotion items in a date range, for one promotion or all, and shows how many sales,
 * units and money they add up to. Load fills the promotion combo after its fixed "Todas" entry.
 * Buscar queries, binds, hides and formats columns by position, and then writes the totals line.
 * Copy and export pass the grid to Funciones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The items sold under a promotion (ItemPromociones) between two dates, both included, of one
    /// promotion or all, with the quantity, sales and amount totals.
    /// </summary>
    public partial class frmInformeVentasPromociones : Form
    {
        public frmInformeVentasPromociones()
        {
            InitializeComponent();
        }

        private async void frmInformeVentasPromociones_Load(object sender, EventArgs e)
        {
            try
            {
                // Names follow the designer's "Todas" entry, and setting Text selects that entry,
                // so the first search covers all promotions.
                foreach (ListaPromociones item in await ApiDB.QueryAsync<ListaPromociones>("Select * from \"ListaPromociones\" order by \"NombrePromocion\""))
                    cbPromocion.Items.Add(item.NombrePromocion);
                cbPromocion.Text = "Todas";
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar las promociones: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                string strSQL = "Select * from \"ItemPromociones\" where \"Fecha\" BETWEEN @Desde AND @Hasta";
                if (cbPromocion.Text != "Todas")
                    strSQL += " and \"NombrePromocion\" = @Nombre";
                // Ordering by IdVenta and then Id keeps the items of one sale together in the
                // grid.
                List<ItemPromociones> lstItems = await ApiDB.QueryAsync<ItemPromociones>(strSQL + " order by \"IdVenta\", \"Id\"",
                    new { Desde = dtpDesde.Value.Date, Hasta = dtpHasta.Value.Date, Nombre = cbPromocion.Text });
                dgvItems.DataSource = lstItems;
                // Columns follow the property order of ItemPromociones: 0 the id, 2 the date, 6, 9
                // and 10 amounts.
                dgvItems.Columns[0].Visible = false;
                dgvItems.Columns[2].DefaultCellStyle.Format = "dd/MM/yyyy";
                foreach (int i in new[] { 6, 9, 10 })
                    dgvItems.Columns[i].DefaultCellStyle.Format = "c";
                dgvItems.AutoResizeColumns();

                // One sale can hold several promotion items, so sales are counted by distinct
                // IdVenta: rows of sales 7, 7 and 9 give 2 sales. Unidades adds every row's
                // Cantidad.
                lblTotales.Text = "Cantidad de Ventas: " + lstItems.Select(x => x.IdVenta).Distinct().Count()
                    + "    Unidades: " + lstItems.Sum(x => x.Cantidad)
                    + "    Total: " + string.Format("$ {0:N}", lstItems.Sum(x => x.Total));
            }
            catch (Exception ex)
            {
                // If a column index fails after binding, the grid is already filled and only the
                // totals line keeps its old text.
                new frmMessageBox("Error", "Error al buscar las promociones: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(dgvItems);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Funciones.ExportarDataGridViewXLS(dgvItems, "Promociones");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
