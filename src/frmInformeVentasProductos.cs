using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmInformeVentasProductos : Form
    {
        public frmInformeVentasProductos()
        {
            InitializeComponent();
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            var BusFinal = await BuscarTask();

            // LINQ OrderBy is stable, so lines of the same sale keep the Id order from the query.
            // FormatoDGV must run after binding, because the columns it indexes exist only once
            // DataSource is set.
            DataGridView1.DataSource = BusFinal.OrderBy(x => x.IdVenta).ToList();
            FormatoDGV();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, e.g. D'Agua
        /// becomes D''Agua.
        /// </summary>
        private static string EscaparSQL(string valor)
        {
            return valor.Replace("'", "''");
        }

        private async Task<List<ItemVentas>> BuscarTask()
        {
            // Only the date part of each picker goes into the query, and both bounds are
            // inclusive.
            string strSQL = "Select * from \"ItemVentas\" where \"Fecha\" >= '" + dtDesde.Value.ToString("yyyy-MM-dd") + "' and \"Fecha\" <= '" + dtHasta.Value.ToString("yyyy-MM-dd") + "'";
            if (cbProveedor.Text != "Todos")
            {
                strSQL += " and \"Proveedor\" = '" + EscaparSQL(cbProveedor.Text) + "'";
            }
            if (cbUsuarios.Text != "Todos")
            {
                strSQL += " and \"Usuario\" = '" + EscaparSQL(cbUsuarios.Text) + "'";
            }
            if (txtProducto.Text != "")
            {
                // The text matches anywhere in either the code or the description, and ILIKE
                // ignores case. Any % or _ the user types works as a wildcard, since EscaparSQL
                // only touches quotes.
                strSQL += " and (\"IdProducto\" ilike '%" + EscaparSQL(txtProducto.Text) + "%' OR \"Descripcion\" ILIKE '%" + EscaparSQL(txtProducto.Text) + "%')";
            }

            // The lines of one sale come together, as the totals count a sale where its IdVenta changes.
            strSQL += " order by \"IdVenta\", \"Id\"";
            var BusItemVentas = await ApiDB.QueryAsync<ItemVentas>(strSQL);

            strSQL = "Select * from \"Productos\"";
            // Every product is loaded so each sale line can look up its product's stock flag.
            var BusProductos = await ApiDB.QueryAsync<Productos>(strSQL);

            var BusFinal = new List<ItemVentas>();

            if (cbControlaStock.Text != "Todos")
            {
                foreach (var item in BusItemVentas)
                {
                    var busProd = BusProductos.FirstOrDefault(x => x.IdProducto == item.IdProducto);
                    if (busProd != null)
                    {
                        if (cbControlaStock.Text == busProd.ControlaStock)
                        {
                            BusFinal.Add(item);
                        }
                    }
                }
            }
            else
            {
                BusFinal.AddRange(BusItemVentas);

            }

            return BusFinal;
        }

        private void FormatoDGV()
        {
            DataGridView1.Columns[10].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[6].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[9].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[13].DefaultCellStyle.Format = "c";

            
            DataGridView1.Columns[0].Visible = false;
            // Both branches set every listed column, so visibility follows the checkbox whatever
            // state an earlier search left behind.
            if (!cbMostrarTodasColumnas.Checked)
            {
                DataGridView1.Columns[1].Visible = false;
                DataGridView1.Columns[6].Visible = false;
                DataGridView1.Columns[7].Visible = false;
                DataGridView1.Columns[8].Visible = false;
                DataGridView1.Columns[9].Visible = false;
                DataGridView1.Columns[11].Visible = false;
                DataGridView1.Columns[12].Visible = false;
                DataGridView1.Columns[13].Visible = false;
                DataGridView1.Columns[14].Visible = false;
                DataGridView1.Columns[15].Visible = false;
            }
            else
            {
                DataGridView1.Columns[1].Visible = true;
                DataGridView1.Columns[6].Visible = true;
                DataGridView1.Columns[7].Visible = true;
                DataGridView1.Columns[8].Visible = true;
                DataGridView1.Columns[9].Visible = true;
                DataGridView1.Columns[11].Visible = true;
                DataGridView1.Columns[12].Visible = true;
                DataGridView1.Columns[13].Visible = true;
                DataGridView1.Columns[14].Visible = true;
                DataGridView1.Columns[15].Visible = true;
            }

            DataGridView1.AutoResizeColumns();
        }

        private async void frmInformeVentasProductos_Load(object sender, EventArgs e)
        {
            var busProveedores = await ApiDB.QueryAsync<Proveedores>("Select * from \"Proveedores\"");
            foreach (var Item in busProveedores)
            {
                cbProveedor.Items.Add(Item.Descripcion);
            }

            var busUsuarios = await ApiDB.QueryAsync<Usuarios>("Select * from \"Usuarios\"");
            foreach (var Item in busUsuarios)
            {
                cbUsuarios.Items.Add(Item.Usuario);
            }

            dtDesde.CustomFormat = "dd/MM/yyyy";
            dtHasta.CustomFormat = "dd/MM/yyyy";

            cbControlaStock.Text = "Todos";
            cbProveedor.Text = "Todos";
            cbUsuarios.Text = "Todos";


        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(DataGridView1);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Funciones.ExportarDataGridViewXLS(DataGridView1, "Ventas");
        }

        private async void btnBusTotales_Click(object sender, EventArgs e)
        {
            var BusFinal = await BuscarTask();

            var lstProdTotales = new List<ProdTotales>();
            double CantidadTotal = 0;
            int CantidadVentas = 0;
            long tmpIdVenta = 0;
            double TotalImporte = 0;
            foreach (var item in BusFinal)
            {
                // Sales are counted where IdVenta changes, which relies on the query's ordering:
                // IdVenta 5, 5, 7 gives 2. A first IdVenta of 0 matches the starting value and is
                // not counted.
                if (item.IdVenta != tmpIdVenta)
                {
                    CantidadVentas++;
                    tmpIdVenta = item.IdVenta;
                }

                CantidadTotal += item.Cantidad;
                TotalImporte += item.Total;

                // Each line is copied one to one, with the unit price taken from PrecioVenta.
                var itemProdTotales = new ProdTotales()
                {
                    Fecha = item.Fecha,
                    IdProducto = item.IdProducto,
                    Descripcion = item.Descripcion,
                    Cantidad = item.Cantidad,
                    PrecioUnitario = item.PrecioVenta,
                    Total = item.Total,
                    Licencia = frmLogin.itemParametros["Licencia"],
                    TipoVenta = item.TipoVenta
                };

                lstProdTotales.Add(itemProdTotales);
            }

            // The summary row sums Cantidad and Total over every line, carries the sale count in
            // Descripcion and is dated today.
            var itemFinal = new ProdTotales()
            {
                Fecha = DateTime.Now.Date,
                IdProducto = "",
                Descripcion = $"Cantidad de Ventas: {CantidadVentas}",
                Cantidad = CantidadTotal,
                PrecioUnitario = 0,
                Total = TotalImporte,
                Licencia = "",
                TipoVenta = ""
            };

            lstProdTotales.Add(itemFinal);

            // FormatoDGV is not called here because its indexes fit ItemVentas; for ProdTotales,
            // columns 4 and 5 are PrecioUnitario and Total.
            DataGridView1.DataSource = lstProdTotales;
            DataGridView1.Columns[4].DefaultCellStyle.Format = "c";
            DataGridView1.Columns[5].DefaultCellStyle.Format = "c";

            DataGridView1.AutoResizeColumns();
        }
    }

    /// <summary>
    /// Row shape for the totals view. The property order fixes the column indexes used when
    /// formatting the grid.
    /// </summary>
    public class ProdTotales
    {
        public DateTime Fecha { get; set; }
        public string IdProducto { get; set; }
        public string Descripcion { get; set; }
        public double Cantidad { get; set; }
        public double PrecioUnitario { get; set; }
        public double Total { get; set; }
        public string Licencia { get; set; }
        public string TipoVenta { get; set; }
    }
}
