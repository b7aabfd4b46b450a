using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmCitiVentas
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMes;
        private Label lblAnio;
        private Label lblCarpeta;
        internal ComboBox cbMes;
        internal NumericUpDown nudAnio;
        internal TextBox txtCarpeta;
        internal Button btnCarpeta;
        internal Button btnGenerar;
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
            lblMes = new Label();
            lblAnio = new Label();
            lblCarpeta = new Label();
            cbMes = new ComboBox();
            nudAnio = new NumericUpDown();
            txtCarpeta = new TextBox();
            btnCarpeta = new Button();
            btnGenerar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)nudAnio).BeginInit();
            SuspendLayout();
            lblMes.Location = new System.Drawing.Point(12, 19);
            lblMes.Size = new System.Drawing.Size(70, 23);
            lblMes.Text = "Mes";
            cbMes.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMes.Items.AddRange(new object[] { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" });
            cbMes.Location = new System.Drawing.Point(86, 16);
            cbMes.Name = "cbMes";
            cbMes.Size = new System.Drawing.Size(140, 25);
            cbMes.TabIndex = 0;
            lblAnio.Location = new System.Drawing.Point(240, 19);
            lblAnio.Size = new System.Drawing.Size(40, 23);
            lblAnio.Text = "Año";
            nudAnio.Location = new System.Drawing.Point(284, 16);
            nudAnio.Maximum = 2100;
            nudAnio.Minimum = 2000;
            nudAnio.Name = "nudAnio";
            nudAnio.Size = new System.Drawing.Size(80, 25);
            nudAnio.TabIndex = 1;
            nudAnio.Value = 2000;
            lblCarpeta.Location = new System.Drawing.Point(12, 57);
            lblCarpeta.Size = new System.Drawing.Size(70, 23);
            lblCarpeta.Text = "Carpeta";
            txtCarpeta.Location = new System.Drawing.Point(86, 54);
            txtCarpeta.Name = "txtCarpeta";
            txtCarpeta.Size = new System.Drawing.Size(330, 25);
            txtCarpeta.TabIndex = 2;
            btnCarpeta.Location = new System.Drawing.Point(422, 52);
            btnCarpeta.Name = "btnCarpeta";
            btnCarpeta.Size = new System.Drawing.Size(40, 29);
            btnCarpeta.TabIndex = 3;
            btnCarpeta.Text = "...";
            btnCarpeta.Click += btnCarpeta_Click;
            btnGenerar.Location = new System.Drawing.Point(240, 98);
            btnGenerar.Name = "btnGenerar";
            btnGenerar.Size = new System.Drawing.Size(108, 35);
            btnGenerar.TabIndex = 4;
            btnGenerar.Text = "Generar";
            btnGenerar.Click += btnGenerar_Click;
            btnCerrar.Location = new System.Drawing.Point(354, 98);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(108, 35);
            btnCerrar.TabIndex = 5;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(476, 146);
            Controls.Add(lblMes);
            Controls.Add(cbMes);
            Controls.Add(lblAnio);
            Controls.Add(nudAnio);
            Controls.Add(lblCarpeta);
            Controls.Add(txtCarpeta);
            Controls.Add(btnCarpeta);
            Controls.Add(btnGenerar);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmCitiVentas";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Descargar Citi Ventas";
            Load += frmCitiVentas_Load;
            ((System.ComponentModel.ISupportInitialize)nudAnio).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
