using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmCajaGeneral
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        private Label lblHasta;
        internal DateTimePicker dtDesde;
        internal DateTimePicker dtHasta;
        internal Button btnBuscar;
        internal DataGridView dgvCajas;
        internal Label lblDetalle;
        internal DataGridView dgvDetalle;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void FormatoGrilla(DataGridView dgv)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void InitializeComponent()
        {
            lblDesde = new Label();
            lblHasta = new Label();
            dtDesde = new DateTimePicker();
            dtHasta = new DateTimePicker();
            btnBuscar = new Button();
            dgvCajas = new DataGridView();
            lblDetalle = new Label();
            dgvDetalle = new DataGridView();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCajas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvDetalle).BeginInit();
            SuspendLayout();
            lblDesde.Location = new System.Drawing.Point(12, 16);
            lblDesde.Size = new System.Drawing.Size(50, 23);
            lblDesde.Text = "Desde";
            dtDesde.CustomFormat = "dd/MM/yyyy";
            dtDesde.Format = DateTimePickerFormat.Custom;
            dtDesde.Location = new System.Drawing.Point(64, 12);
            dtDesde.Name = "dtDesde";
            dtDesde.Size = new System.Drawing.Size(120, 25);
            dtDesde.TabIndex = 0;
            lblHasta.Location = new System.Drawing.Point(200, 16);
            lblHasta.Size = new System.Drawing.Size(50, 23);
            lblHasta.Text = "Hasta";
            dtHasta.CustomFormat = "dd/MM/yyyy";
            dtHasta.Format = DateTimePickerFormat.Custom;
            dtHasta.Location = new System.Drawing.Point(252, 12);
            dtHasta.Name = "dtHasta";
            dtHasta.Size = new System.Drawing.Size(120, 25);
            dtHasta.TabIndex = 1;
            btnBuscar.Location = new System.Drawing.Point(390, 8);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(108, 33);
            btnBuscar.TabIndex = 2;
            btnBuscar.Text = "Buscar";
            btnBuscar.Click += btnBuscar_Click;
            FormatoGrilla(dgvCajas);
            dgvCajas.Location = new System.Drawing.Point(12, 50);
            dgvCajas.Name = "dgvCajas";
            dgvCajas.Size = new System.Drawing.Size(876, 220);
            dgvCajas.TabIndex = 3;
            dgvCajas.SelectionChanged += dgvCajas_SelectionChanged;
            lblDetalle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblDetalle.Location = new System.Drawing.Point(12, 278);
            lblDetalle.Name = "lblDetalle";
            lblDetalle.Size = new System.Drawing.Size(876, 23);
            lblDetalle.Text = "Movimientos";
            FormatoGrilla(dgvDetalle);
            dgvDetalle.Location = new System.Drawing.Point(12, 304);
            dgvDetalle.Name = "dgvDetalle";
            dgvDetalle.Size = new System.Drawing.Size(876, 260);
            dgvDetalle.TabIndex = 4;
            btnCerrar.Location = new System.Drawing.Point(780, 574);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(108, 35);
            btnCerrar.TabIndex = 5;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(900, 620);
            Controls.Add(lblDesde);
            Controls.Add(dtDesde);
            Controls.Add(lblHasta);
            Controls.Add(dtHasta);
            Controls.Add(btnBuscar);
            Controls.Add(dgvCajas);
            Controls.Add(lblDetalle);
            Controls.Add(dgvDetalle);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmCajaGeneral";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Caja General";
            Load += frmCajaGeneral_Load;
            ((System.ComponentModel.ISupportInitialize)dgvCajas).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvDetalle).EndInit();
            ResumeLayout(false);
        }
    }
}
