/*
 * Load reads every client once, ordered by DescCliente, and each keystroke in txtBuscar reruns
 * Filtrar over that in-memory list instead of querying again. Both the Seleccionar button and a
 * row double-click go through Elegir, which stores the bound Clientes and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// Client picker: lists the clients, filters them by code, name or document, and leaves the
    /// chosen one in itemCliente (null when closed without a choice). The CtaCte mode also shows
    /// each client's balance.
    /// </summary>
    public partial class frmClientes : Form
    {
        /// <summary>
        /// Static, so the chosen client outlives the form and is read through the class rather than
        /// the instance.
        /// </summary>
        public static Clientes itemCliente;
        private readonly string modo;
        private List<Clientes> lstClientes = new List<Clientes>();

        public frmClientes(bool seleccion, string modo)
        {
            InitializeComponent();
            this.modo = modo;
            // seleccion takes precedence over modo, so (true, "CtaCte") still gives "Seleccionar
            // Cliente"; (false, "CtaCte") gives the current-account title.
            Text = seleccion ? "Seleccionar Cliente" : modo == "CtaCte" ? "Cuenta Corriente - Elegir Cliente" : "Clientes - Elegir Cliente";
        }

        private async void frmClientes_Load(object sender, EventArgs e)
        {
            try
            {
                lstClientes = await ApiDB.QueryAsync<Clientes>("Select * from \"Clientes\" order by \"DescCliente\"");
                // If the query throws, this is skipped and lstClientes stays the empty list from
                // its initializer, so the grid stays empty and later typing filters nothing.
                Filtrar();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al cargar los clientes: " + ex.Message, "Error").ShowDialog();
            }
            txtBuscar.Select();
        }

        private void Filtrar()
        {
            string busqueda = txtBuscar.Text.Trim().ToLower();
            // Case-insensitive substring match on any of the three fields, with null fields read
            // as empty text; e.g. "ab" matches the name "Cabrera". An empty or all-blank search
            // shows every client.
            dgvClientes.DataSource = lstClientes.Where(x => busqueda == ""
                || (x.CodCliente ?? "").ToLower().Contains(busqueda)
                || (x.DescCliente ?? "").ToLower().Contains(busqueda)
                || (x.Documento ?? "").ToLower().Contains(busqueda)).ToList();
            // Reapplied after every rebind; the Contains checks skip a column the bound type does
            // not produce.
            if (dgvClientes.Columns.Contains("IdClientes")) dgvClientes.Columns["IdClientes"].Visible = false;
            if (dgvClientes.Columns.Contains("Saldo"))
            {
                dgvClientes.Columns["Saldo"].Visible = modo == "CtaCte";
                dgvClientes.Columns["Saldo"].DefaultCellStyle.Format = "c";
            }
            dgvClientes.AutoResizeColumns();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvClientes.CurrentRow == null)
            {
                new frmMessageBox("Atención", "Seleccione un cliente", "Info").ShowDialog();
                return;
            }
            Elegir(dgvClientes.CurrentRow);
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row arrives with RowIndex -1 and is ignored.
            if (e.RowIndex >= 0) Elegir(dgvClientes.Rows[e.RowIndex]);
        }

        private void Elegir(DataGridViewRow fila)
        {
            // DataBoundItem is the Clientes object from the filtered list, not a copy built from
            // the cells.
            itemCliente = (Clientes)fila.DataBoundItem;
            Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
