using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmInformeVentas
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        internal DateTimePicker dtpDesde;
        private Label lblHasta;
        internal DateTimePicker dtpHasta;
        private Label lblUsuarios;
        internal ComboBox cbUsuarios;
        private Label lblTipoFactura;
        internal ComboBox cbTipoFactura;
        internal Button btnBuscar;
        internal DataGridView dgvVentas;
        internal Label lblTotales;
        internal Button btnExportar;
        internal Button btnCopiar;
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
            lblUsuarios = new Label();
            cbUsuarios = new ComboBox();
            lblTipoFactura = new Label();
            cbTipoFactura = new ComboBox();
            btnBuscar = new Button();
            dgvVentas = new DataGridView();
            lblTotales = new Label();
            btnExportar = new Button();
            btnCopiar = new Button();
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
            lblHasta.AutoSize = true;
            lblHasta.Location = new Point(195, 16);
            lblHasta.Text = "Hasta";
            dtpHasta.Format = DateTimePickerFormat.Short;
            dtpHasta.Location = new Point(240, 13);
            dtpHasta.Name = "dtpHasta";
            dtpHasta.Size = new Size(120, 25);
            lblUsuarios.AutoSize = true;
            lblUsuarios.Location = new Point(375, 16);
            lblUsuarios.Text = "Usuario";
            cbUsuarios.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUsuarios.Items.AddRange(new object[] { "Todos" });
            cbUsuarios.Location = new Point(441, 13);
            cbUsuarios.Name = "cbUsuarios";
            cbUsuarios.Size = new Size(150, 25);
            lblTipoFactura.AutoSize = true;
            lblTipoFactura.Location = new Point(606, 16);
            lblTipoFactura.Text = "Comprobante";
            cbTipoFactura.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoFactura.Items.AddRange(new object[] { "Todos", "Fiscal", "Manual" });
            cbTipoFactura.Location = new Point(704, 13);
            cbTipoFactura.Name = "cbTipoFactura";
            cbTipoFactura.Size = new Size(110, 25);
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(829, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvVentas.AllowUserToAddRows = false;
            dgvVentas.AllowUserToDeleteRows = false;
            dgvVentas.BackgroundColor = Color.WhiteSmoke;
            dgvVentas.BorderStyle = BorderStyle.None;
            dgvVentas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvVentas.Location = new Point(12, 48);
            dgvVentas.Name = "dgvVentas";
            dgvVentas.ReadOnly = true;
            dgvVentas.RowHeadersVisible = false;
            dgvVentas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVentas.Size = new Size(960, 420);
            lblTotales.AutoSize = true;
            lblTotales.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            lblTotales.Location = new Point(12, 476);
            lblTotales.Name = "lblTotales";
            btnExportar.FlatStyle = FlatStyle.Flat;
            btnExportar.Image = Properties.Resources.Excel;
            btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            btnExportar.Location = new Point(12, 500);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new Size(134, 40);
            btnExportar.Text = "    Exportar Xls";
            btnExportar.Click += btnExportar_Click;
            btnCopiar.FlatStyle = FlatStyle.Flat;
            btnCopiar.Image = Properties.Resources.Editar;
            btnCopiar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCopiar.Location = new Point(152, 500);
            btnCopiar.Name = "btnCopiar";
            btnCopiar.Size = new Size(134, 40);
            btnCopiar.Text = "    Copiar";
            btnCopiar.Click += btnCopiar_Click;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(868, 500);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(984, 552);
            Controls.Add(lblDesde);
            Controls.Add(dtpDesde);
            Controls.Add(lblHasta);
            Controls.Add(dtpHasta);
            Controls.Add(lblUsuarios);
            Controls.Add(cbUsuarios);
            Controls.Add(lblTipoFactura);
            Controls.Add(cbTipoFactura);
            Controls.Add(btnBuscar);
            Controls.Add(dgvVentas);
            Controls.Add(lblTotales);
            Controls.Add(btnExportar);
            Controls.Add(btnCopiar);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmInformeVentas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Informe de Ventas";
            Load += frmInformeVentas_Load;
            ((System.ComponentModel.ISupportInitialize)dgvVentas).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
