using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmClientesCtaCte
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblCliente;
        internal Label lblSaldo;
        internal DataGridView dgvCtaCte;
        private GroupBox gbPago;
        private Label lblDescripcion;
        private Label lblImporte;
        private Label lblTipoCaja;
        internal TextBox txtDescripcion;
        internal TextBox txtImporte;
        internal ComboBox cbTipoCaja;
        internal Button btnIngresarPago;
        internal Button btnSalir;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblCliente = new Label();
            lblSaldo = new Label();
            dgvCtaCte = new DataGridView();
            gbPago = new GroupBox();
            lblDescripcion = new Label();
            lblImporte = new Label();
            lblTipoCaja = new Label();
            txtDescripcion = new TextBox();
            txtImporte = new TextBox();
            cbTipoCaja = new ComboBox();
            btnIngresarPago = new Button();
            btnSalir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCtaCte).BeginInit();
            gbPago.SuspendLayout();
            SuspendLayout();
            lblCliente.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblCliente.Location = new System.Drawing.Point(12, 12);
            lblCliente.Name = "lblCliente";
            lblCliente.Size = new System.Drawing.Size(500, 28);
            lblSaldo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblSaldo.Location = new System.Drawing.Point(520, 12);
            lblSaldo.Name = "lblSaldo";
            lblSaldo.Size = new System.Drawing.Size(268, 28);
            lblSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            dgvCtaCte.AllowUserToAddRows = false;
            dgvCtaCte.AllowUserToDeleteRows = false;
            dgvCtaCte.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvCtaCte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCtaCte.Location = new System.Drawing.Point(12, 46);
            dgvCtaCte.Name = "dgvCtaCte";
            dgvCtaCte.ReadOnly = true;
            dgvCtaCte.RowHeadersVisible = false;
            dgvCtaCte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCtaCte.Size = new System.Drawing.Size(776, 300);
            dgvCtaCte.TabIndex = 0;
            gbPago.Controls.Add(lblDescripcion);
            gbPago.Controls.Add(txtDescripcion);
            gbPago.Controls.Add(lblImporte);
            gbPago.Controls.Add(txtImporte);
            gbPago.Controls.Add(lblTipoCaja);
            gbPago.Controls.Add(cbTipoCaja);
            gbPago.Controls.Add(btnIngresarPago);
            gbPago.Location = new System.Drawing.Point(12, 354);
            gbPago.Size = new System.Drawing.Size(660, 80);
            gbPago.Text = "Pago Recibido";
            lblDescripcion.Location = new System.Drawing.Point(10, 22);
            lblDescripcion.Size = new System.Drawing.Size(250, 20);
            lblDescripcion.Text = "Descripción";
            txtDescripcion.Location = new System.Drawing.Point(10, 44);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(250, 25);
            txtDescripcion.TabIndex = 1;
            lblImporte.Location = new System.Drawing.Point(270, 22);
            lblImporte.Size = new System.Drawing.Size(110, 20);
            lblImporte.Text = "Importe";
            txtImporte.Location = new System.Drawing.Point(270, 44);
            txtImporte.Name = "txtImporte";
            txtImporte.Size = new System.Drawing.Size(110, 25);
            txtImporte.TabIndex = 2;
            txtImporte.KeyPress += txtImporte_KeyPress;
            lblTipoCaja.Location = new System.Drawing.Point(390, 22);
            lblTipoCaja.Size = new System.Drawing.Size(130, 20);
            lblTipoCaja.Text = "Caja";
            cbTipoCaja.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoCaja.Items.AddRange(new object[] { "Efectivo", "Banco", "MercadoPago" });
            cbTipoCaja.Location = new System.Drawing.Point(390, 44);
            cbTipoCaja.Name = "cbTipoCaja";
            cbTipoCaja.Size = new System.Drawing.Size(130, 25);
            cbTipoCaja.TabIndex = 3;
            btnIngresarPago.Location = new System.Drawing.Point(530, 38);
            btnIngresarPago.Name = "btnIngresarPago";
            btnIngresarPago.Size = new System.Drawing.Size(120, 35);
            btnIngresarPago.TabIndex = 4;
            btnIngresarPago.Text = "Ingresar Pago";
            btnIngresarPago.Click += btnIngresarPago_Click;
            btnSalir.Location = new System.Drawing.Point(680, 392);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(108, 35);
            btnSalir.TabIndex = 5;
            btnSalir.Text = "Salir";
            btnSalir.Click += btnSalir_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 446);
            Controls.Add(lblCliente);
            Controls.Add(lblSaldo);
            Controls.Add(dgvCtaCte);
            Controls.Add(gbPago);
            Controls.Add(btnSalir);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmClientesCtaCte";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cuenta Corriente de Cliente";
            Load += frmClientesCtaCte_Load;
            ((System.ComponentModel.ISupportInitialize)dgvCtaCte).EndInit();
            gbPago.ResumeLayout(false);
            gbPago.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
