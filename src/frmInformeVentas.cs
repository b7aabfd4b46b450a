using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The sales between two dates (both included), of one user or all, of one document type
    /// (Fiscal or Manual) or both, with their count and totals. Annulled sales are no longer in
    /// Ventas, so they are not counted.
    /// </summary>
    public partial class frmInformeVentas : Form
    {
        public frmInformeVentas()
        {
            InitializeComponent();
        }

        private async void frmInformeVentas_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (Usuarios item in await ApiDB.QueryAsync<Usuarios>("Select * from \"Usuarios\" order by \"Usuario\""))
                    cbUsuarios.Items.Add(item.Usuario);
                cbUsuarios.Text = "Todos";
                cbTipoFactura.Text = "Todos";
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los usuarios: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                string strSQL = "Select * from \"Ventas\" where \"Fecha\" BETWEEN @Desde AND @Hasta";
                if (cbUsuarios.Text != "Todos")
                    strSQL += " and \"Usuario\" = @Usuario";
                if (cbTipoFactura.Text != "Todos")
                    strSQL += " and \"TipoFactura\" = @Tipo";
                // Both pickers are cut to midnight with Date, so BETWEEN takes in the whole Hasta
                // day only for Fecha values stored without a time.
                List<Ventas> lstVentas = await ApiDB.QueryAsync<Ventas>(strSQL + " order by \"IdVenta\"",
                    new { Desde = dtpDesde.Value.Date, Hasta = dtpHasta.Value.Date, Usuario = cbUsuarios.Text, Tipo = cbTipoFactura.Text });
                dgvVentas.DataSource = lstVentas;
                // Columns follow the property order of Ventas: 1 the date, 3 to 9 amounts.
                dgvVentas.Columns[1].DefaultCellStyle.Format = "dd/MM/yyyy";
                for (int i = 3; i <= 9; i++)
                    dgvVentas.Columns[i].DefaultCellStyle.Format = "c";
                dgvVentas.AutoResizeColumns();

                // Fiscal and Manual are summed separately and Total over every row: sales of 100
                // and 20 Fiscal and 50 Manual show 3 sales, $ 120, $ 50 and $ 170; a row of any
                // other type counts only in Total.
                lblTotales.Text = "Cantidad de Ventas: " + lstVentas.Count
                    + "    Fiscal: " + string.Format("$ {0:N}", lstVentas.Where(x => x.TipoFactura == "Fiscal").Sum(x => x.Total))
                    + "    Manual: " + string.Format("$ {0:N}", lstVentas.Where(x => x.TipoFactura == "Manual").Sum(x => x.Total))
                    + "    Total: " + string.Format("$ {0:N}", lstVentas.Sum(x => x.Total));
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar las ventas: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(dgvVentas);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Funciones.ExportarDataGridViewXLS(dgvVentas, "InformeVentas");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
