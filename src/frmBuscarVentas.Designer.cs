using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmBuscarVentas
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        internal DateTimePicker dtpDesde;
        private Label lblHasta;
        internal DateTimePicker dtpHasta;
        private Label lblCliente;
        internal TextBox txtCliente;
        private Label lblNumero;
        internal TextBox txtNumero;
        internal Button btnBuscar;
        internal DataGridView dgvVentas;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblDesde = new Label();
            dtpDesde = new DateTimePicker();
            lblHasta = new Label();
            dtpHasta = new DateTimePicker();
            lblCliente = new Label();
            txtCliente = new TextBox();
            lblNumero = new Label();
            txtNumero = new TextBox();
            btnBuscar = new Button();
            dgvVentas = new DataGridView();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvVentas).BeginInit();
            SuspendLayout();
            lblDesde.AutoSize = true;
            lblDesde.Location = new Point(12, 16);
            lblDesde.Text = "Desde";
            dtpDesde.Format = DateTimePickerFormat.Short;
            dtpDesde.Location = new Point(60, 13);
            dtpDesde.Name = "dtpDesde";
            dtpDesde.Size = new Size(120, 25);
            dtpDesde.TabIndex = 0;
            lblHasta.AutoSize = true;
            lblHasta.Location = new Point(195, 16);
            lblHasta.Text = "Hasta";
            dtpHasta.Format = DateTimePickerFormat.Short;
            dtpHasta.Location = new Point(240, 13);
            dtpHasta.Name = "dtpHasta";
            dtpHasta.Size = new Size(120, 25);
            dtpHasta.TabIndex = 1;
            lblCliente.AutoSize = true;
            lblCliente.Location = new Point(375, 16);
            lblCliente.Text = "Cliente";
            txtCliente.Location = new Point(430, 13);
            txtCliente.Name = "txtCliente";
            txtCliente.Size = new Size(200, 25);
            txtCliente.TabIndex = 2;
            lblNumero.AutoSize = true;
            lblNumero.Location = new Point(645, 16);
            lblNumero.Text = "Número";
            txtNumero.Location = new Point(705, 13);
            txtNumero.Name = "txtNumero";
            txtNumero.Size = new Size(110, 25);
            txtNumero.TabIndex = 3;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(830, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.TabIndex = 4;
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvVentas.AllowUserToAddRows = false;
            dgvVentas.AllowUserToDeleteRows = false;
            dgvVentas.BackgroundColor = Color.WhiteSmoke;
            dgvVentas.BorderStyle = BorderStyle.None;
            dgvVentas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvVentas.Location = new Point(12, 48);
            dgvVentas.MultiSelect = false;
            dgvVentas.Name = "dgvVentas";
            dgvVentas.ReadOnly = true;
            dgvVentas.RowHeadersVisible = false;
            dgvVentas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVentas.Size = new Size(960, 420);
            dgvVentas.TabIndex = 5;
            dgvVentas.CellDoubleClick += dgvVentas_CellDoubleClick;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(868, 478);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.TabIndex = 6;
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AcceptButton = btnBuscar;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(984, 530);
            Controls.Add(lblDesde);
            Controls.Add(dtpDesde);
            Controls.Add(lblHasta);
            Controls.Add(dtpHasta);
            Controls.Add(lblCliente);
            Controls.Add(txtCliente);
            Controls.Add(lblNumero);
            Controls.Add(txtNumero);
            Controls.Add(btnBuscar);
            Controls.Add(dgvVentas);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmBuscarVentas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Buscar Ventas";
            Load += frmBuscarVentas_Load;
            ((System.ComponentModel.ISupportInitialize)dgvVentas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
