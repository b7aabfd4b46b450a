/*
 * Keeps a supplier's account movements and the balance stored on the supplier. Opening the form
 * loads the movements and shows a balance rebuilt from them. Registering inserts one movement,
 * rebuilds the balance from every row again and writes it back onto the supplier passed to the
 * constructor. Saldo is set on the caller's own object, so whoever holds that reference sees the
 * new value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// A supplier's current account: its movements, the balance owed, and new purchases and
    /// payments. A purchase adds to what the shop owes and a payment subtracts from it.
    /// </summary>
    public partial class frmProveedoresCtaCte : Form
    {
        private readonly Proveedores itemProveedor;

        public frmProveedoresCtaCte(Proveedores itemProveedor)
        {
            InitializeComponent();
            this.itemProveedor = itemProveedor;
            lblProveedor.Text = "Proveedor: " + itemProveedor.Descripcion;
            // Starts on the first item, Compra. The list is drop-down only, so cbTipo.Text is
            // always Compra or Pago when a movement is saved.
            cbTipo.SelectedIndex = 0;
        }

        private async void frmProveedoresCtaCte_Load(object sender, EventArgs e)
        {
            try
            {
                // The returned balance is dropped here; only the label shows it.
                await CargarMovimientos();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar la cuenta corriente: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Shows the movements and returns the balance rebuilt from them: for example a 1000
        /// purchase and a 400 payment leave 600 owed.
        /// </summary>
        private async Task<double> CargarMovimientos()
        {
            List<ProveedoresCtaCte> lstMovimientos = await ApiDB.QueryAsync<ProveedoresCtaCte>("Select * from \"ProveedoresCtaCte\" where \"IdProveedores\" = @Id order by \"Id\"", new { Id = itemProveedor.IdProveedores });
            double saldo = 0;
            // Any Tipo other than Compra subtracts, so a row with some other value counts as a
            // payment.
            foreach (ProveedoresCtaCte item in lstMovimientos)
                saldo += item.Tipo == "Compra" ? item.Importe : -item.Importe;
            dgvMovimientos.DataSource = lstMovimientos;
            // Indexes follow the property order of ProveedoresCtaCte.
            dgvMovimientos.Columns[0].Visible = false;
            dgvMovimientos.Columns[1].Visible = false;
            // Reordering the properties of ProveedoresCtaCte would hide or format the wrong
            // columns here.
            dgvMovimientos.Columns[6].DefaultCellStyle.Format = "c";
            dgvMovimientos.AutoResizeColumns();
            lblSaldo.Text = "Saldo: " + saldo.ToString("c");
            return saldo;
        }

        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys and the comma get through, so no minus sign or dot can be
            // typed. Text that arrives another way, such as a paste, is still checked by TryParse
            // in btnRegistrar_Click.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
        }

        private async void btnRegistrar_Click(object sender, EventArgs e)
        {
            // TryParse reads the text with the current culture, so whether the comma counts as a
            // decimal separator depends on it. Zero and negative amounts are refused as well.
            if (!double.TryParse(txtImporte.Text, out double importe) || importe <= 0)
            {
                new frmMessageBox("Cta Cte Proveedor", "Ingrese un importe mayor a cero", "Info").ShowDialog();
                return;
            }
            // The button is disabled while the awaits run, so a second click cannot insert the
            // same movement twice. The finally block turns it back on on every path.
            btnRegistrar.Enabled = false;
            try
            {
                ProveedoresCtaCte item = new ProveedoresCtaCte
                {
                    IdProveedores = itemProveedor.IdProveedores,
                    Fecha = DateTime.Today,
                    Hora = DateTime.Now.ToString("HH:mm:ss"),
                    Descripcion = txtDescripcion.Text.Trim(),
                    Tipo = cbTipo.Text,
                    Importe = importe,
                    Usuario = frmLogin.itemUsuario.Usuario
                };
                await ApiDB.InsertAsync("ProveedoresCtaCte", item);
                // The stored balance is rebuilt from every row, the one just written included.
                itemProveedor.Saldo = await CargarMovimientos();
                // If this update fails after the insert, the movement stays stored. The next
                // successful registration writes the balance again, because it is rebuilt from
                // every row.
                await ApiDB.UpdateAsync("Proveedores", "IdProveedores", itemProveedor);
                // The fields are cleared only on success, so after an error the user can retry
                // without retyping.
                txtDescripcion.Text = "";
                txtImporte.Text = "";
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al registrar el movimiento: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnRegistrar.Enabled = true;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
