using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmInformeVentasPromociones
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        internal DateTimePicker dtpDesde;
        private Label lblHasta;
        internal DateTimePicker dtpHasta;
        private Label lblPromocion;
        internal ComboBox cbPromocion;
        internal Button btnBuscar;
        internal DataGridView dgvItems;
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
            lblPromocion = new Label();
            cbPromocion = new ComboBox();
            btnBuscar = new Button();
            dgvItems = new DataGridView();
            lblTotales = new Label();
            btnExportar = new Button();
            btnCopiar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvItems).BeginInit();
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
            lblPromocion.AutoSize = true;
            lblPromocion.Location = new Point(375, 16);
            lblPromocion.Text = "Promoción";
            cbPromocion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPromocion.Items.AddRange(new object[] { "Todas" });
            cbPromocion.Location = new Point(457, 13);
            cbPromocion.Name = "cbPromocion";
            cbPromocion.Size = new Size(220, 25);
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(692, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvItems.AllowUserToAddRows = false;
            dgvItems.AllowUserToDeleteRows = false;
            dgvItems.BackgroundColor = Color.WhiteSmoke;
            dgvItems.BorderStyle = BorderStyle.None;
            dgvItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvItems.Location = new Point(12, 48);
            dgvItems.Name = "dgvItems";
            dgvItems.ReadOnly = true;
            dgvItems.RowHeadersVisible = false;
            dgvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvItems.Size = new Size(960, 420);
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
            Controls.Add(lblPromocion);
            Controls.Add(cbPromocion);
            Controls.Add(btnBuscar);
            Controls.Add(dgvItems);
            Controls.Add(lblTotales);
            Controls.Add(btnExportar);
            Controls.Add(btnCopiar);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmInformeVentasPromociones";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Informe de Promociones";
            Load += frmInformeVentasPromociones_Load;
            ((System.ComponentModel.ISupportInitialize)dgvItems).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
