using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmClientesCompras
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblCliente;
        internal Label lblItems;
        internal DataGridView dgvVentas;
        internal DataGridView dgvItemVentas;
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
            lblItems = new Label();
            dgvVentas = new DataGridView();
            dgvItemVentas = new DataGridView();
            btnSalir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvVentas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemVentas).BeginInit();
            SuspendLayout();
            lblCliente.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblCliente.Location = new System.Drawing.Point(12, 12);
            lblCliente.Name = "lblCliente";
            lblCliente.Size = new System.Drawing.Size(776, 28);
            dgvVentas.AllowUserToAddRows = false;
            dgvVentas.AllowUserToDeleteRows = false;
            dgvVentas.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvVentas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvVentas.Location = new System.Drawing.Point(12, 46);
            dgvVentas.MultiSelect = false;
            dgvVentas.Name = "dgvVentas";
            dgvVentas.ReadOnly = true;
            dgvVentas.RowHeadersVisible = false;
            dgvVentas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVentas.Size = new System.Drawing.Size(776, 220);
            dgvVentas.TabIndex = 0;
            dgvVentas.CellClick += dgvVentas_CellClick;
            lblItems.Location = new System.Drawing.Point(12, 274);
            lblItems.Name = "lblItems";
            lblItems.Size = new System.Drawing.Size(500, 22);
            lblItems.Text = "Productos de la venta";
            dgvItemVentas.AllowUserToAddRows = false;
            dgvItemVentas.AllowUserToDeleteRows = false;
            dgvItemVentas.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvItemVentas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvItemVentas.Location = new System.Drawing.Point(12, 298);
            dgvItemVentas.Name = "dgvItemVentas";
            dgvItemVentas.ReadOnly = true;
            dgvItemVentas.RowHeadersVisible = false;
            dgvItemVentas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvItemVentas.Size = new System.Drawing.Size(776, 180);
            dgvItemVentas.TabIndex = 1;
            btnSalir.Location = new System.Drawing.Point(680, 488);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(108, 35);
            btnSalir.TabIndex = 2;
            btnSalir.Text = "Salir";
            btnSalir.Click += btnSalir_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 534);
            Controls.Add(lblCliente);
            Controls.Add(dgvVentas);
            Controls.Add(lblItems);
            Controls.Add(dgvItemVentas);
            Controls.Add(btnSalir);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmClientesCompras";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Compras de Cliente";
            Load += frmClientesCompras_Load;
            ((System.ComponentModel.ISupportInitialize)dgvVentas).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvItemVentas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
