using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmInformeCompFiscales
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDesde;
        private Label lblHasta;
        private Label lblCantidad;
        private Label lblNeto;
        private Label lblIva;
        private Label lblTotal;
        internal DateTimePicker dtDesde;
        internal DateTimePicker dtHasta;
        internal Button btnBuscar;
        internal DataGridView dgvComprobantes;
        internal TextBox txtCantidad;
        internal TextBox txtNeto;
        internal TextBox txtIva;
        internal TextBox txtTotal;
        internal Button btnCopiar;
        internal Button btnExportar;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Total(Label lbl, TextBox txt, string texto, int x)
        {
            lbl.Location = new System.Drawing.Point(x, 478);
            lbl.Size = new System.Drawing.Size(70, 23);
            lbl.Text = texto;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt.Location = new System.Drawing.Point(x + 74, 476);
            txt.ReadOnly = true;
            txt.Size = new System.Drawing.Size(120, 25);
            txt.TextAlign = HorizontalAlignment.Right;
            Controls.Add(lbl);
            Controls.Add(txt);
        }

        private void Boton(Button btn, string nombre, string texto, int x)
        {
            btn.Location = new System.Drawing.Point(x, 516);
            btn.Name = nombre;
            btn.Size = new System.Drawing.Size(108, 35);
            btn.Text = texto;
            Controls.Add(btn);
        }

        private void InitializeComponent()
        {
            lblDesde = new Label();
            lblHasta = new Label();
            lblCantidad = new Label();
            lblNeto = new Label();
            lblIva = new Label();
            lblTotal = new Label();
            dtDesde = new DateTimePicker();
            dtHasta = new DateTimePicker();
            btnBuscar = new Button();
            dgvComprobantes = new DataGridView();
            txtCantidad = new TextBox();
            txtNeto = new TextBox();
            txtIva = new TextBox();
            txtTotal = new TextBox();
            btnCopiar = new Button();
            btnExportar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvComprobantes).BeginInit();
            SuspendLayout();
            lblDesde.Location = new System.Drawing.Point(12, 16);
            lblDesde.Size = new System.Drawing.Size(50, 23);
            lblDesde.Text = "Desde";
            dtDesde.CustomFormat = "dd/MM/yyyy";
            dtDesde.Format = DateTimePickerFormat.Custom;
            dtDesde.Location = new System.Drawing.Point(64, 12);
            dtDesde.Name = "dtDesde";
            dtDesde.Size = new System.Drawing.Size(120, 25);
            lblHasta.Location = new System.Drawing.Point(200, 16);
            lblHasta.Size = new System.Drawing.Size(50, 23);
            lblHasta.Text = "Hasta";
            dtHasta.CustomFormat = "dd/MM/yyyy";
            dtHasta.Format = DateTimePickerFormat.Custom;
            dtHasta.Location = new System.Drawing.Point(252, 12);
            dtHasta.Name = "dtHasta";
            dtHasta.Size = new System.Drawing.Size(120, 25);
            btnBuscar.Location = new System.Drawing.Point(390, 8);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(108, 33);
            btnBuscar.Text = "Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvComprobantes.AllowUserToAddRows = false;
            dgvComprobantes.AllowUserToDeleteRows = false;
            dgvComprobantes.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvComprobantes.BorderStyle = BorderStyle.None;
            dgvComprobantes.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvComprobantes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvComprobantes.Location = new System.Drawing.Point(12, 50);
            dgvComprobantes.Name = "dgvComprobantes";
            dgvComprobantes.ReadOnly = true;
            dgvComprobantes.RowHeadersVisible = false;
            dgvComprobantes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvComprobantes.Size = new System.Drawing.Size(956, 416);
            Controls.Add(lblDesde);
            Controls.Add(dtDesde);
            Controls.Add(lblHasta);
            Controls.Add(dtHasta);
            Controls.Add(btnBuscar);
            Controls.Add(dgvComprobantes);
            Total(lblCantidad, txtCantidad, "Cantidad", 12);
            Total(lblNeto, txtNeto, "Neto", 220);
            Total(lblIva, txtIva, "IVA", 428);
            Total(lblTotal, txtTotal, "Total", 636);
            txtCantidad.Name = "txtCantidad";
            txtNeto.Name = "txtNeto";
            txtIva.Name = "txtIva";
            txtTotal.Name = "txtTotal";
            Boton(btnCopiar, "btnCopiar", "Copiar", 632);
            Boton(btnExportar, "btnExportar", "Exportar", 746);
            Boton(btnCerrar, "btnCerrar", "Cerrar", 860);
            btnCopiar.Click += btnCopiar_Click;
            btnExportar.Click += btnExportar_Click;
            btnCerrar.Click += btnCerrar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(980, 562);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmInformeCompFiscales";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Comprobantes Fiscales";
            Load += frmInformeCompFiscales_Load;
            ((System.ComponentModel.ISupportInitialize)dgvComprobantes).EndInit();
            ResumeLayout(false);
        }
    }
}
