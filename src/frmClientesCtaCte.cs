/*
 * Shows one client's current-account movements with their balance and records payments the client
 * makes. The constructor keeps the client. Load fills the header and calls CargarCtaCte, which
 * reads the movements, sums them with SaldoCtaCte and binds them to the grid. A payment inserts an
 * Ingreso movement, rebuilds and stores the client's Saldo from all movements with that same
 * SaldoCtaCte, writes a matching income line to CajaDetalle in the chosen box, then reloads the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// A client's account: its movements and balance, and the payments it makes. The balance is
    /// worked out as the sale does (frmVentas.PagarVenta.cs): Ingreso adds, anything else (a sale on
    /// account is "Egreso") subtracts, so a client who owes shows a negative balance.
    /// </summary>
    public partial class frmClientesCtaCte : Form
    {
        /// <summary>
        /// The client shown here. Its IdClientes keys every query and insert, and its Saldo is
        /// overwritten after each payment so the caller's object carries the stored balance.
        /// </summary>
        private Clientes itemCliente;

        public frmClientesCtaCte(Clientes itemCliente)
        {
            InitializeComponent();
            this.itemCliente = itemCliente;
        }

        private void frmClientesCtaCte_Load(object sender, EventArgs e)
        {
            lblCliente.Text = itemCliente.CodCliente + " - " + itemCliente.DescCliente;
            // Preselects a box so cbTipoCaja.Text is never empty when a payment is confirmed. With
            // the DropDownList style the value must match one of the designer's items exactly.
            cbTipoCaja.SelectedItem = "Efectivo";
            CargarCtaCte();
        }

        private async void CargarCtaCte()
        {
            try
            {
                // Fecha, Hora and Id give the grid a chronological order, with Id breaking ties
                // within the same second. The balance sum does not depend on this order.
                List<ClientesCtaCte> lstCtaCte = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdClientes\" = @IdClientes order by \"Fecha\", \"Hora\", \"Id\"", new { IdClientes = itemCliente.IdClientes });
                double dblSaldo = SaldoCtaCte(lstCtaCte);
                lblSaldo.Text = "Saldo: $ " + string.Format("{0:N}", dblSaldo);
                dgvCtaCte.DataSource = lstCtaCte;
                // The grid builds its columns from the list's properties, so these lookups by name
                // rely on ClientesCtaCte having properties with exactly these names.
                dgvCtaCte.Columns["Id"].Visible = false;
                dgvCtaCte.Columns["IdClientes"].Visible = false;
                dgvCtaCte.Columns["Fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
                dgvCtaCte.Columns["Importe"].DefaultCellStyle.Format = "c";
                dgvCtaCte.Columns["Descripcion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar la cuenta corriente: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// Example: Egreso 1500 then Ingreso 600 gives 0 - 1500 + 600 = -900, so the client owes
        /// 900. An empty list gives 0.
        /// </summary>
        private static double SaldoCtaCte(List<ClientesCtaCte> lstCtaCte)
        {
            double dblSaldo = 0;
            foreach (ClientesCtaCte item in lstCtaCte)
            {
                if (item.Tipo == "Ingreso") dblSaldo = dblSaldo + item.Importe; else dblSaldo = dblSaldo - item.Importe;
            }
            return dblSaldo;
        }

        private async void btnIngresarPago_Click(object sender, EventArgs e)
        {
            // Both fields are required, and the box always has a value from Load. Returning here
            // leaves the form as it was.
            if (txtDescripcion.Text == "" || txtImporte.Text == "")
                return;

            DialogResult dialogResult = new frmMessageBox("Pago de Cliente", "Se va a registrar un pago de " + itemCliente.DescCliente + " de $" + txtImporte.Text + " en la caja " + cbTipoCaja.Text + ". Es correcto?", "Pregunta").ShowDialog();
            if (dialogResult != DialogResult.Yes)
                return;

            try
            {
                // The amount is parsed only after confirmation. Text the keypress filter lets
                // through but Double.Parse rejects, such as a lone comma, goes to the catch before
                // anything is written.
                double dblImporte = Double.Parse(txtImporte.Text);

                ClientesCtaCte itemCtaCte = new ClientesCtaCte();
                itemCtaCte.IdVenta = 0;
                itemCtaCte.Fecha = DateTime.Now.Date;
                itemCtaCte.Hora = DateTime.Now.ToString("HH:mm:ss");
                itemCtaCte.Descripcion = txtDescripcion.Text;
                itemCtaCte.Tipo = "Ingreso";
                itemCtaCte.Importe = dblImporte;
                itemCtaCte.IdClientes = itemCliente.IdClientes;
                itemCtaCte.Usuario = frmLogin.itemUsuario.Usuario;
                // The movement is inserted first so that the next query includes it when the
                // balance is rebuilt.
                await ApiDB.InsertAsync("ClientesCtaCte", itemCtaCte);

                // Clientes.Saldo is rebuilt from every movement, the new one included, as the sale does.
                List<ClientesCtaCte> lstCtaCte = await ApiDB.QueryAsync<ClientesCtaCte>("Select * from \"ClientesCtaCte\" where \"IdClientes\" = @IdClientes", new { IdClientes = itemCliente.IdClientes });
                Clientes busCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @IdClientes", new { IdClientes = itemCliente.IdClientes });
                // If the client row is not found, no balance is stored, but the box entry below is
                // still written.
                if (busCliente != null)
                {
                    busCliente.Saldo = SaldoCtaCte(lstCtaCte);
                    await ApiDB.UpdateAsync("Clientes", "IdClientes", busCliente);
                    itemCliente.Saldo = busCliente.Saldo;
                }

                // The money enters the register as a manual entry (IdVenta 0), as frmCajaDiaria writes one.
                CajaDetalle itemCajaDet = new CajaDetalle();
                itemCajaDet.IdVenta = 0;
                itemCajaDet.Fecha = DateTime.Now.Date;
                itemCajaDet.Hora = DateTime.Now.ToString("HH:mm:ss");
                itemCajaDet.Descripcion = "Pago Cta Cte " + itemCliente.DescCliente + ": " + txtDescripcion.Text;
                itemCajaDet.TipoCaja = cbTipoCaja.Text;
                itemCajaDet.Ingreso = dblImporte;
                itemCajaDet.Egreso = 0;
                itemCajaDet.Cierre = "NO";
                itemCajaDet.Usuario = frmLogin.itemUsuario.Usuario;
                await ApiDB.InsertAsync("CajaDetalle", itemCajaDet);

                // The fields are cleared only after every write has succeeded. CargarCtaCte then
                // reads the movements and balance again from the database.
                txtDescripcion.Text = "";
                txtImporte.Text = "";
                CargarCtaCte();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al registrar el pago: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and the decimal comma only, as in frmCajaDiaria.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                // Setting Handled drops the key. Control characters such as Backspace still get
                // through.
                e.Handled = true;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
