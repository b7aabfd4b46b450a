/*
 * One form handles both creating and editing a client, and the constructor used decides which. On
 * load it fills the client types from TipoClientes, then either sets default choices or copies the
 * given client into the controls with the code locked. Saving checks the name and code. A new
 * client is inserted only if no client already uses that code, and it starts with a zero balance.
 * An existing client is read again by IdClientes, only its editable fields are overwritten, and
 * the row is updated. The form closes only after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Creates a client, or edits the one given. CodCliente is how sales and preventas refer to the
    /// client (Ventas.Cliente), so it must be unique and is not changed once the client exists.
    /// Saldo is the account balance and is only shown here; the account movements keep it.
    /// </summary>
    public partial class frmNvoCliente : Form
    {
        /// <summary>
        /// Null means create mode, and both Load and Guardar choose their path by this check.
        /// </summary>
        private Clientes itemCliente;

        public frmNvoCliente()
        {
            InitializeComponent();
        }

        public frmNvoCliente(Clientes itemCliente)
        {
            InitializeComponent();
            this.itemCliente = itemCliente;
        }

        private async void frmNvoCliente_Load(object sender, EventArgs e)
        {
            try
            {
                List<TipoClientes> lstTipoClientes = await ApiDB.QueryAsync<TipoClientes>("Select * from \"TipoClientes\" order by \"Descripcion\"");
                foreach (TipoClientes item in lstTipoClientes)
                    cbTipoCliente.Items.Add(item.Descripcion);

                if (itemCliente == null)
                {
                    cbFacturacion.SelectedItem = "Consumidor Final";
                    // Setting SelectedItem only selects something if "Publico General" is among
                    // the loaded types; if it is not, the list stays with nothing selected.
                    cbTipoCliente.SelectedItem = "Publico General";
                    return;
                }

                Text = "Modificar Cliente";
                txtCodCliente.Text = itemCliente.CodCliente;
                // Saving in edit mode never copies the code box into the row, so the stored
                // CodCliente is kept either way.
                txtCodCliente.ReadOnly = true;
                txtDescCliente.Text = itemCliente.DescCliente;
                txtDocumento.Text = itemCliente.Documento;
                txtDireccion.Text = itemCliente.Direccion;
                // A value no longer in the lists (a deleted type) is kept, so saving does not lose it.
                if (!cbFacturacion.Items.Contains(itemCliente.Facturacion ?? "")) cbFacturacion.Items.Add(itemCliente.Facturacion ?? "");
                if (!cbTipoCliente.Items.Contains(itemCliente.TipoCliente ?? "")) cbTipoCliente.Items.Add(itemCliente.TipoCliente ?? "");
                // A null stored value was added above as an empty entry, so it is selected here
                // and saved back as an empty text.
                cbFacturacion.SelectedItem = itemCliente.Facturacion ?? "";
                cbTipoCliente.SelectedItem = itemCliente.TipoCliente ?? "";
                // The {0:N} format shows the balance with group separators and two decimals in the
                // current culture.
                lblSaldo.Text = "Saldo: $ " + string.Format("{0:N}", itemCliente.Saldo);
                lblSaldo.Visible = true;
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar el cliente: " + ex.Message, "Error").ShowDialog();
            }
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtDescCliente.Text.Trim() == "")
            {
                new frmMessageBox("Cliente", "Debe ingresar el nombre del cliente", "Error").ShowDialog();
                return;
            }
            // An empty code is what a sale without a client stores in Ventas.Cliente.
            if (txtCodCliente.Text.Trim() == "")
            {
                new frmMessageBox("Cliente", "Debe ingresar el código del cliente", "Error").ShowDialog();
                return;
            }

            try
            {
                Clientes cliente;
                if (itemCliente == null)
                {
                    // The uniqueness check compares the trimmed code and runs only in create mode.
                    // A code that is already taken shows a message and nothing is inserted.
                    Clientes busCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = @Cod", new { Cod = txtCodCliente.Text.Trim() });
                    if (busCliente != null)
                    {
                        new frmMessageBox("Cliente", "El código de cliente ingresado ya existe", "Error").ShowDialog();
                        return;
                    }
                    cliente = new Clientes();
                    cliente.CodCliente = txtCodCliente.Text.Trim();
                    // A new client always starts with a zero balance, because this form only shows
                    // Saldo and never edits it.
                    cliente.Saldo = 0;
                }
                else
                {
                    // Read again, so the balance written back is the current one.
                    cliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"IdClientes\" = @Id", new { Id = itemCliente.IdClientes });
                    if (cliente == null)
                    {
                        new frmMessageBox("Error", "El cliente ya no existe", "Error").ShowDialog();
                        return;
                    }
                }

                cliente.DescCliente = txtDescCliente.Text.Trim();
                cliente.Documento = txtDocumento.Text.Trim();
                cliente.Direccion = txtDireccion.Text.Trim();
                // With DropDownList combos, Text is the selected entry, or empty when nothing is
                // selected, so an empty value can be saved.
                cliente.Facturacion = cbFacturacion.Text;
                cliente.TipoCliente = cbTipoCliente.Text;

                if (itemCliente == null)
                {
                    await ApiDB.InsertAsync("Clientes", cliente);
                    new frmMessageBox("Cliente", "Cliente ingresado correctamente", "Info").ShowDialog();
                }
                else
                {
                    // The row being updated was read from the database just before, so Saldo and
                    // CodCliente go back exactly as stored and only the five edited fields change.
                    await ApiDB.UpdateAsync("Clientes", "IdClientes", cliente);
                    new frmMessageBox("Cliente", "Cliente modificado correctamente", "Info").ShowDialog();
                }
                // Any error is caught below, so the form stays open with what the user typed and
                // they can try again.
                Close();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al guardar el cliente: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
