using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmBuscarMovimientosStock
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        internal DateTimePicker dtpDesde;
        private Label lblHasta;
        internal DateTimePicker dtpHasta;
        internal Button btnBuscar;
        internal DataGridView dgvMovimientos;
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
            btnBuscar = new Button();
            dgvMovimientos = new DataGridView();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvMovimientos).BeginInit();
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
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(375, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            btnBuscar.TabIndex = 2;
            dgvMovimientos.AllowUserToAddRows = false;
            dgvMovimientos.AllowUserToDeleteRows = false;
            dgvMovimientos.BackgroundColor = Color.WhiteSmoke;
            dgvMovimientos.BorderStyle = BorderStyle.None;
            dgvMovimientos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMovimientos.Location = new Point(12, 48);
            dgvMovimientos.MultiSelect = false;
            dgvMovimientos.Name = "dgvMovimientos";
            dgvMovimientos.ReadOnly = true;
            dgvMovimientos.RowHeadersVisible = false;
            dgvMovimientos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMovimientos.Size = new Size(783, 380);
            dgvMovimientos.TabIndex = 3;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(691, 438);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            btnCerrar.TabIndex = 4;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(807, 490);
            Controls.Add(lblDesde);
            Controls.Add(dtpDesde);
            Controls.Add(lblHasta);
            Controls.Add(dtpHasta);
            Controls.Add(btnBuscar);
            Controls.Add(dgvMovimientos);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmBuscarMovimientosStock";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Movimientos de Stock";
            ((System.ComponentModel.ISupportInitialize)dgvMovimientos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
