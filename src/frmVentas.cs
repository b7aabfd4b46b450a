/*
 * Point-of-sale sales form whose pay button works in two phases, chosen by whether the GroupPagar
 * panel is visible. The first click opens the payment panel, prefills it with the total and loads
 * the observation choices. The second click checks the remaining balance and turns the cash,
 * card-grid, MercadoPago and current-account amounts into lstPagoVentas. It then checks stock for
 * each sold item, confirms the preventa still exists in preventa mode, and awaits PagarVenta.
 * Error is reset before that call and read after it, and TipoError supplies the message when it is
 * true; the two constructors choose normal or preventa mode.
 */
using System.Data.SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json;
using System.Text.Json;
using System.IO.Ports;
using System.Net.Http;
using Lanrevan.ModelsDB;
using SpreadsheetLight;
using System.Drawing.Printing;
using System.Threading.Tasks;
using QRCoder;
using ExcelDataReader;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Properties;
using iText.Layout.Element;
using iText.Layout.Borders;

namespace Lanrevan
{
    public partial class frmVentas : Form
    {
        /// <summary>
        /// Normal-sale constructor: boolPreventa stays false, so a successful payment resets the
        /// form instead of closing it.
        /// </summary>
        public frmVentas()
        {
            InitializeComponent();
            boolPreventa = false;
        }

        public Lanrevan.ModelsDB.Clientes ItemCliente;

        /// <summary>
        /// Set from the Vendedor combo text just before payment, so the seller is read once per
        /// payment attempt.
        /// </summary>
        public string tmpVendedor;
        /// <summary>
        /// Reset to false before PagarVenta is awaited and checked after it; when true, TipoError
        /// is shown and the form keeps its data.
        /// </summary>
        public bool Error;

        private async void btnPagar_Click(object sender, EventArgs e)
        {
            // If TxtTotal is not a number, the click is ignored silently in both phases.
            double dblTotal = 0;
            try
            {
                dblTotal = double.Parse(TxtTotal.Text);
            }
            catch (Exception)
            {
                return;
            }
            // First phase: the payment panel is hidden, so this click only prepares it and returns
            // without paying.
            if (GroupPagar.Visible == false)
            {
                // A negative total is rejected, but zero is allowed: a sale with items totalling 0
                // still opens the panel.
                if (dblTotal < 0)
                {
                    frmMessageBox frmMessageBox = new frmMessageBox("Error", "El importe total no puede ser menor que 0", "Error");
                    frmMessageBox.ShowDialog();
                    return;
                }
                else if (((lstItemsVenta.Count > 0) && (dblTotal >= 0)))
                {
                    GroupPagar.Visible = true;
                    GroupPagar.Location = new Point(11, 7);
                    TxtObservaciones.Text = "";
                    
                    PTotal.Text = TxtTotal.Text;
                    // Cash defaults to the whole total, so an all-cash sale needs only the second
                    // click.
                    TxtEfect.Text = TxtTotal.Text;
                    TxtEfect.Select();

                    // While disabled the button raises no clicks, so loading plus the one-second
                    // delay keeps a quick double click from reaching the payment phase.
                    btnPagar.Enabled = false;
                    try
                    {
                        // Fills the observation combo from the Observaciones table and preselects
                        // the first entry; any failure is swallowed and the panel stays open.
                        List<Lanrevan.ModelsDB.Observaciones> lstObservaciones = await ApiDB.QueryAsync<Lanrevan.ModelsDB.Observaciones>("Select * from \"Observaciones\"");
                        TxtObservaciones.Items.Clear();
                        foreach (var itemOr in lstObservaciones)
                        {
                            TxtObservaciones.Items.Add(itemOr.Descripcion);
                        }
                        if (lstObservaciones.Count > 0) TxtObservaciones.Text = lstObservaciones[0].Descripcion;
                    }
                    catch { }

                    await Task.Delay(1000);
                    btnPagar.Enabled = true;
                    return;
                }
                return;
            }


            // Second phase. A positive remaining balance means the payments do not yet cover the
            // total; zero or negative continues.
            double dblResto = double.Parse(TxtResto.Text);
            if (dblResto > 0)
            {
                frmMessageBox frmMessageBox = new frmMessageBox("Error", "El resto no puede ser mayor que 0", "Error");
                frmMessageBox.ShowDialog();
                return;
            }

            // Marquee progress plus disabled panels for the duration of the payment; both are
            // restored on the success and stock-failure paths.
            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 30;

            GroupPagar.Enabled = false;
            GroupBox4.Enabled = false;

            tmpVendedor = Vendedor.Text;

            Error = false;

            // Rebuilt on every attempt, so a retry after an error does not duplicate earlier
            // payments.
            lstPagoVentas = new List<PagoVentas>();
            // Each payment source is skipped only when its text is exactly "0"; any other text is
            // parsed and recorded.
            if (TxtEfect.Text != "0")
            {
                PagoVentas itemPagoVentas = new PagoVentas();
                double impEfectivo = double.Parse(TxtEfect.Text);
                // A negative remaining balance is change due, so it is taken off the cash: cash
                // 120 with resto -20 records 100.
                if (dblResto < 0) { impEfectivo = impEfectivo + dblResto; }

                itemPagoVentas.Tipo = "Efectivo";
                itemPagoVentas.Importe = impEfectivo;
                itemPagoVentas.Cuotas = "-";
                itemPagoVentas.NroOperacion = "-";
                itemPagoVentas.Entidad = "-";
                lstPagoVentas.Add(itemPagoVentas);
            }
            if (TxtTarjeta.Text != "0")
            {
                // Each filled grid row becomes one payment, mapping column 0 to type, 1 to amount,
                // 3 to operation number, 4 to entity and 5 to installments.
                foreach (DataGridViewRow row in dgvPagos.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        PagoVentas itemPagoVentas = new PagoVentas();

                        itemPagoVentas.Tipo = row.Cells[0].Value.ToString();
                        itemPagoVentas.Importe = double.Parse(row.Cells[1].Value.ToString());
                        itemPagoVentas.Cuotas = row.Cells[5].Value.ToString();
                        itemPagoVentas.NroOperacion = row.Cells[3].Value.ToString();
                        itemPagoVentas.Entidad = row.Cells[4].Value.ToString();

                        lstPagoVentas.Add(itemPagoVentas);
                    }
                }
            }
            if (TxtMP.Text != "0")
            {
                PagoVentas itemPagoVentas = new PagoVentas();
                // MercadoPago payments carry the operation number typed in txtNroOpMP.
                itemPagoVentas.Tipo = "MercadoPago";
                itemPagoVentas.Importe = double.Parse(TxtMP.Text);
                itemPagoVentas.Cuotas = "-";
                itemPagoVentas.NroOperacion = txtNroOpMP.Text;
                itemPagoVentas.Entidad = "MercadoPago";
                lstPagoVentas.Add(itemPagoVentas);
            }

            if (TxtCC.Text != "0")
            {
                PagoVentas itemPagoVentas = new PagoVentas();
                itemPagoVentas.Tipo = "CuentaCorriente";
                itemPagoVentas.Importe = double.Parse(TxtCC.Text);
                itemPagoVentas.Cuotas = "-";
                itemPagoVentas.NroOperacion = "-";
                itemPagoVentas.Entidad = "-";
                lstPagoVentas.Add(itemPagoVentas);
            }

            // Each item is checked, even after a failure, and any failed check blocks the whole
            // sale; items whose code is not in Productos skip the check.
            bool StockOk = true;
            foreach (var item in lstItemsVenta)
            {
                // Single quotes in the code are doubled so the value stays inside the SQL string
                // literal.
                Lanrevan.ModelsDB.Productos BusProducto = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + (item.Codigo ?? "").Replace("'", "''") + "'");
                if (BusProducto != null)
                {
                    bool resp = await ControlStock(BusProducto, item.Cantidad);
                    if (!resp) StockOk = false;
                }
            }

            strObservaciones = TxtObservaciones.Text;
            // In preventa mode the preventa row must still exist; if it is gone, the form closes
            // without paying and the progress state is not restored.
            if (boolPreventa)
            {
                Lanrevan.ModelsDB.Preventas busItemPreVenta = await ApiDB.QueryFirstOrDefaultAsync<Lanrevan.ModelsDB.Preventas>("Select * from \"Preventas\" where \"IdPreventas\" = " + itemPreventas.IdPreventas.ToString());
                if (busItemPreVenta == null)
                {
                    frmMessageBox frmMessageBox = new frmMessageBox("Error", "Error Grave: Preventa no encontrada", "Error");
                    frmMessageBox.ShowDialog();
                    this.Close();
                    return;
                }
            }

            // PagarVenta runs only when every checked item had enough stock.
            if (StockOk)
            {
                await PagarVenta();

                GroupPagar.Enabled = true;
                GroupBox4.Enabled = true;

                progressBar1.Visible = false;
                progressBar1.Style = ProgressBarStyle.Blocks;
                progressBar1.MarqueeAnimationSpeed = 0;


                if (Error == false)
                {
                    // A completed preventa closes the form; a normal sale is reset for the next
                    // customer.
                    if (boolPreventa)
                    {
                        this.Close();
                        return;
                    }
                    else ReiniciarVenta();

                }
                else
                {
                    frmMessageBox frmMessageBox = new frmMessageBox("Error", TipoError, "Error");
                    frmMessageBox.ShowDialog();
                }
            }
            else
            {
                // On insufficient stock the controls are re-enabled and nothing is paid; the user
                // must reload the sale.
                GroupPagar.Enabled = true;
                GroupBox4.Enabled = true;

                progressBar1.Visible = false;
                progressBar1.Style = ProgressBarStyle.Blocks;
                progressBar1.MarqueeAnimationSpeed = 0;

                frmMessageBox frmMessageBox = new frmMessageBox("Error", "Error: Stock insuficiente. Vuelva a cargar la venta.", "Error");
                frmMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Payment records built by the second phase of btnPagar_Click before PagarVenta is
        /// awaited.
        /// </summary>
        public List<PagoVentas> lstPagoVentas;
        /// <summary>
        /// Message shown when Error is true after PagarVenta.
        /// </summary>
        public string TipoError = "";
        public string TipoCliente = "";
        public bool ModPrecios;
        /// <summary>
        /// Copied from the observation combo just before payment.
        /// </summary>
        public string strObservaciones = "";
        /// <summary>
        /// The preventa being completed; only set by the preventa constructor, and its IdPreventas
        /// is used to recheck that it still exists.
        /// </summary>
        public Lanrevan.ModelsDB.Preventas itemPreventas;
        public List<Lanrevan.ModelsDB.ItemPreventas> lstItemPreventas;
        /// <summary>
        /// Chooses between closing the form (preventa) and resetting it (normal sale) after a
        /// successful payment, and enables the preventa existence check.
        /// </summary>
        public bool boolPreventa;
        public List<Lanrevan.ModelsDB.ProductosPromociones> lstProductosPromocionesVigentes;

        /// <summary>
        /// Preventa constructor: stores the preventa and its items and disables the price-list
        /// radio buttons and customer search, so these can't be changed while completing it.
        /// </summary>
        public frmVentas(Lanrevan.ModelsDB.Preventas itemPreventas, List<Lanrevan.ModelsDB.ItemPreventas> lstItemPreventas)
        {
            InitializeComponent();
            boolPreventa = true;
            this.itemPreventas = itemPreventas;
            this.lstItemPreventas = lstItemPreventas;

            rbPublico.Enabled = false;
            rbMayorista.Enabled = false;
            rbCosto.Enabled = false;
            txtCliente.Enabled = false;
            btnBuscarCliente.Enabled = false;
        }

        internal GroupBox GroupBox4;
        internal Button btnCancelar;
        internal Label Label8;
        internal Button btnPagar;
        internal TextBox TxtTotal;
        internal TextBox TxtRedondeo;
        internal TextBox ImpRec1;
        internal CheckBox CheckRedo;
        internal Label Label9;
        internal Label Label20;
        internal TextBox ImpDesc1;
        internal TextBox TxtSubTot;
        internal TextBox TxtDesc;
        internal Label Label23;
        internal Label Label6;
        internal TextBox TxtRec;
        internal Label Label7;
        internal TextBox TxtCantidad;
        internal Label LblCodClie;
        internal Label Label5;
        internal GroupBox GroupBox1;
        internal Label LblDescClie;
        internal Button btnBuscarCliente;
        internal RadioButton rbCosto;
        internal RadioButton rbMayorista;
        internal RadioButton rbPublico;
        internal Label Label4;
        internal Label Label3;
        internal Button btnAnularVta;
        internal Label Label2;
        internal DateTimePicker DateTimePicker1;
        internal Label Label1;
        internal TextBox txtBuscar;
        internal TextBox txtCliente;
        internal TextBox txtCodBarras;
        internal DataGridView dgvItems;
        internal Label FactFiscal;
        internal Label Label13;
        internal Label LblVendedor;
        internal ComboBox Vendedor;
        private DataGridView dgvProductos;
        private BindingSource itemsVentaBindingSource;
        /// <summary>
        /// Payment panel; its visibility decides which phase a click on btnPagar runs.
        /// </summary>
        internal GroupBox GroupPagar;
        internal GroupBox GroupBox2;
        internal GroupBox GroupTarjeta;
        internal TextBox Interes;
        internal Label LblCuotas;
        internal Button btnTarjIngresar;
        internal Label Label18;
        internal Button btnTarjCancelar;
        internal TextBox CuponNumero;
        internal Label Label17;
        internal ComboBox Cuotas;
        internal Label Label16;
        internal Label Label15;
        internal ComboBox Entidad;
        internal Label Label14;
        internal TextBox TImporte;
        internal ComboBox TipoTarjeta;
        internal Label FactFiscal2;
        internal Label Label22;
        internal GroupBox GroupMP;
        internal Button Button20;
        internal PictureBox PictureBox2;
        internal Button Button18;
        internal Button btnMpCancelar;
        internal Button btnMpIngresar;
        internal Label Label19;
        internal TextBox TxtComentario;
        internal Label Label21;
        internal TextBox MImporte;
        internal GroupBox GroupBox3;
        internal TextBox TxtCC;
        internal Button btnCuentaCorriente;
        /// <summary>
        /// Card payments grid read row by row at payment time.
        /// </summary>
        internal DataGridView dgvPagos;
        internal DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
        internal DataGridViewTextBoxColumn DataGridViewTextBoxColumn2;
        internal DataGridViewButtonColumn DataGridViewButtonColumn1;
        internal DataGridViewTextBoxColumn Informacion;
        internal DataGridViewTextBoxColumn Entidad1;
        internal DataGridViewTextBoxColumn Cuotas1;
        internal DataGridViewTextBoxColumn ImporteRecargo;
        internal GroupBox GroupBox5;
        internal RadioButton RFiscal;
        internal RadioButton RManual;
        internal TextBox TxtMP;
        internal Button btnMercadoPago;
        internal TextBox TxtTarjeta;
        internal Button btnTarjetas;
        /// <summary>
        /// Remaining balance read in the second phase; positive values block payment.
        /// </summary>
        internal TextBox TxtResto;
        internal Label Label10;
        internal TextBox TxtEfect;
        internal Label Label11;
        internal TextBox PTotal;
        internal Label Label12;
        private ProgressBar progressBar1;
        internal Label label24;
        internal TextBox txtNroOpMP;
        private DataGridViewTextBoxColumn codigoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descripcionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cantidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn impUnitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn impTotalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descuentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn recargoDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn eliminarDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn impOrigDataGridViewTextBoxColumn;
        private Panel panel1;
        internal GroupBox groupCtaCte;
        internal Button btnCancelarCtaCte;
        internal Button btnIngresarCtaCte;
        internal Label label27;
        internal TextBox txtImporteCtaCte;
        /// <summary>
        /// Observation combo filled from the Observaciones table in the first phase.
        /// </summary>
        private ComboBox TxtObservaciones;
        internal Label lblSaldo;
        private Button btnPreventa;
        private Button btnImpPresupuesto;
        /// <summary>
        /// Component container that the form disposes along with its controls.
        /// </summary>
        private IContainer components = null;
    }
}
