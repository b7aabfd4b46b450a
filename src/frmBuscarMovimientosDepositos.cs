using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The warehouse movements between two dates, optionally of one warehouse and of the products
    /// whose code or description holds the text.
    /// </summary>
    public partial class frmBuscarMovimientosDepositos : Form
    {
        public frmBuscarMovimientosDepositos()
        {
            InitializeComponent();
        }

        private async void frmBuscarMovimientosDepositos_Load(object sender, EventArgs e)
        {
            try
            {
                await frmIngresarDeposito.CargarDepositos(cbDeposito);
                cbDeposito.Items.Insert(0, "TODOS");
                cbDeposito.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los depósitos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                string strSQL = "Select * from \"MovimientosDepositos\" where \"Fecha\" >= @Desde and \"Fecha\" <= @Hasta and (\"IdProducto\" ilike @Producto or \"Descripcion\" ilike @Producto)";
                if (cbDeposito.Text != "TODOS")
                    strSQL += " and \"Deposito\" = @Deposito";
                List<MovimientosDepositos> busMovimientos = await ApiDB.QueryAsync<MovimientosDepositos>(strSQL + " order by \"Id\"", new { Desde = dtDesde.Value.Date, Hasta = dtHasta.Value.Date, Producto = "%" + txtProducto.Text + "%", Deposito = cbDeposito.Text });
                DataGridView1.DataSource = busMovimientos;
                DataGridView1.Columns[0].Visible = false;
                DataGridView1.Columns[1].DefaultCellStyle.Format = "dd/MM/yyyy";
                DataGridView1.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al buscar los movimientos: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
