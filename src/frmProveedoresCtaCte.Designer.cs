using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmProveedoresCtaCte
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblProveedor;
        internal DataGridView dgvMovimientos;
        internal Label lblSaldo;
        private Label lblTipo;
        private Label lblDescripcion;
        private Label lblImporte;
        internal ComboBox cbTipo;
        internal TextBox txtDescripcion;
        internal TextBox txtImporte;
        internal Button btnRegistrar;
        internal Button btnCerrar;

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
            lblProveedor = new Label();
            dgvMovimientos = new DataGridView();
            lblSaldo = new Label();
            lblTipo = new Label();
            lblDescripcion = new Label();
            lblImporte = new Label();
            cbTipo = new ComboBox();
            txtDescripcion = new TextBox();
            txtImporte = new TextBox();
            btnRegistrar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvMovimientos).BeginInit();
            SuspendLayout();
            lblProveedor.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            lblProveedor.Location = new System.Drawing.Point(12, 9);
            lblProveedor.Name = "lblProveedor";
            lblProveedor.Size = new System.Drawing.Size(500, 25);
            lblSaldo.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            lblSaldo.Location = new System.Drawing.Point(520, 9);
            lblSaldo.Name = "lblSaldo";
            lblSaldo.Size = new System.Drawing.Size(252, 25);
            lblSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            dgvMovimientos.AllowUserToAddRows = false;
            dgvMovimientos.AllowUserToDeleteRows = false;
            dgvMovimientos.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvMovimientos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMovimientos.Location = new System.Drawing.Point(12, 40);
            dgvMovimientos.Name = "dgvMovimientos";
            dgvMovimientos.ReadOnly = true;
            dgvMovimientos.RowHeadersVisible = false;
            dgvMovimientos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMovimientos.Size = new System.Drawing.Size(760, 300);
            dgvMovimientos.TabIndex = 0;
            lblTipo.Location = new System.Drawing.Point(12, 350);
            lblTipo.Size = new System.Drawing.Size(120, 20);
            lblTipo.Text = "Movimiento";
            cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipo.Items.AddRange(new object[] { "Compra", "Pago" });
            cbTipo.Location = new System.Drawing.Point(12, 373);
            cbTipo.Name = "cbTipo";
            cbTipo.Size = new System.Drawing.Size(120, 23);
            cbTipo.TabIndex = 1;
            lblDescripcion.Location = new System.Drawing.Point(142, 350);
            lblDescripcion.Size = new System.Drawing.Size(300, 20);
            lblDescripcion.Text = "Descripción";
            txtDescripcion.Location = new System.Drawing.Point(142, 373);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(300, 23);
            txtDescripcion.TabIndex = 2;
            lblImporte.Location = new System.Drawing.Point(452, 350);
            lblImporte.Size = new System.Drawing.Size(110, 20);
            lblImporte.Text = "Importe";
            txtImporte.Location = new System.Drawing.Point(452, 373);
            txtImporte.Name = "txtImporte";
            txtImporte.Size = new System.Drawing.Size(110, 23);
            txtImporte.TabIndex = 3;
            txtImporte.KeyPress += txtImporte_KeyPress;
            btnRegistrar.Location = new System.Drawing.Point(572, 369);
            btnRegistrar.Name = "btnRegistrar";
            btnRegistrar.Size = new System.Drawing.Size(95, 30);
            btnRegistrar.TabIndex = 4;
            btnRegistrar.Text = "Registrar";
            btnRegistrar.Click += btnRegistrar_Click;
            btnCerrar.Location = new System.Drawing.Point(677, 369);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(95, 30);
            btnCerrar.TabIndex = 5;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            CancelButton = btnCerrar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(784, 412);
            Controls.Add(lblProveedor);
            Controls.Add(lblSaldo);
            Controls.Add(dgvMovimientos);
            Controls.Add(lblTipo);
            Controls.Add(cbTipo);
            Controls.Add(lblDescripcion);
            Controls.Add(txtDescripcion);
            Controls.Add(lblImporte);
            Controls.Add(txtImporte);
            Controls.Add(btnRegistrar);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmProveedoresCtaCte";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cta Cte Proveedor";
            Load += frmProveedoresCtaCte_Load;
            ((System.ComponentModel.ISupportInitialize)dgvMovimientos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
