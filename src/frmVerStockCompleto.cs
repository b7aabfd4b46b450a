using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Every product that controls stock, with its stock, cost and value (stock × cost), and
    /// the totals. Dollar costs are valued at the selling rate, as the sale values them.
    /// </summary>
    public partial class frmVerStockCompleto : Form
    {
        public frmVerStockCompleto()
        {
            InitializeComponent();
        }

        private async void frmVerStockCompleto_Load(object sender, EventArgs e)
        {
            try
            {
                List<Productos> lstProductos = await ApiDB.QueryAsync<Productos>("SELECT * FROM \"Productos\" WHERE \"ControlaStock\" = 'SI' ORDER BY \"Descripcion\"");
                var lstStock = lstProductos.Select(x => new
                {
                    x.IdProducto,
                    x.Descripcion,
                    x.CantStock,
                    x.Moneda,
                    x.PrecioCosto,
                    Valor = Math.Round(x.CantStock * x.PrecioCosto * (x.Moneda == "DOL" ? frmInicio.dblPrecioDolarVenta : 1), 2)
                }).ToList();
                dgvStock.DataSource = lstStock;
                dgvStock.Columns[4].DefaultCellStyle.Format = "N2";
                dgvStock.Columns[5].DefaultCellStyle.Format = "c";
                dgvStock.AutoResizeColumns();

                dgvInfo.DataSource = new List<InfoStock>
                {
                    new InfoStock { Tipo = "Productos con stock", Informacion = string.Format("{0:N0}", lstStock.Count(x => x.CantStock > 0)) },
                    new InfoStock { Tipo = "Unidades en stock", Informacion = string.Format("{0:N}", lstStock.Sum(x => x.CantStock)) },
                    new InfoStock { Tipo = "Valor del stock (Costo × Stock)", Informacion = string.Format("{0:c}", lstStock.Sum(x => x.Valor)) }
                };
                dgvInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvInfo.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar el stock: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
