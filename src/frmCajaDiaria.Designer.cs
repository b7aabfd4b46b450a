using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmCajaDiaria : global::System.Windows.Forms.Form
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal DataGridView dgvCaja;
        private GroupBox groupBox1;
        internal Label Label3;
        internal TextBox txtMercadoPago;
        internal Label Label2;
        internal TextBox txtEfectivo;
        internal TextBox txtBanco;
        internal Label Label1;
        private GroupBox groupBox2;
        internal TextBox txtEfectCaja;
        internal Label label4;
        private GroupBox groupBox3;
        private TextBox txtDescripcion;
        internal ComboBox cbMovimiento;
        internal ComboBox cbTipo;
        internal Button btnAgregarMov;
        private TextBox txtImporte;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        internal Button btnSalir;
        internal Button btnCierreCaja;
        internal Button btnInfoDia;
        private System.ComponentModel.IContainer components = null;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var dgvCaja_DefaultCellStyle1 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCajaDiaria));
            dgvCaja = new DataGridView();
            groupBox1 = new GroupBox();
            Label3 = new Label();
            txtMercadoPago = new TextBox();
            Label2 = new Label();
            txtEfectivo = new TextBox();
            txtBanco = new TextBox();
            Label1 = new Label();
            groupBox2 = new GroupBox();
            txtEfectCaja = new TextBox();
            label4 = new Label();
            groupBox3 = new GroupBox();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            txtImporte = new TextBox();
            btnAgregarMov = new Button();
            cbMovimiento = new ComboBox();
            cbTipo = new ComboBox();
            txtDescripcion = new TextBox();
            btnSalir = new Button();
            btnCierreCaja = new Button();
            btnInfoDia = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCaja).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // dgvCaja
            dgvCaja.AllowUserToAddRows = false;
            dgvCaja.AllowUserToDeleteRows = false;
            dgvCaja.AllowUserToOrderColumns = true;
            dgvCaja.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvCaja.BorderStyle = BorderStyle.None;
            dgvCaja.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvCaja.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCaja_DefaultCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvCaja_DefaultCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dgvCaja_DefaultCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            dgvCaja_DefaultCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dgvCaja_DefaultCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgvCaja_DefaultCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgvCaja_DefaultCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvCaja.DefaultCellStyle = dgvCaja_DefaultCellStyle1;
            dgvCaja.Location = new System.Drawing.Point(11, 110);
            dgvCaja.Name = "dgvCaja";
            dgvCaja.ReadOnly = true;
            dgvCaja.RowHeadersVisible = false;
            dgvCaja.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCaja.Size = new System.Drawing.Size(805, 321);
            dgvCaja.TabIndex = 48;
            dgvCaja.CellDoubleClick += dgvCaja_CellDoubleClick;
            dgvCaja.ColumnHeaderMouseClick += dgvCaja_ColumnHeaderMouseClick;
            // groupBox1
            groupBox1.Controls.Add(Label3);
            groupBox1.Controls.Add(txtMercadoPago);
            groupBox1.Controls.Add(Label2);
            groupBox1.Controls.Add(txtEfectivo);
            groupBox1.Controls.Add(txtBanco);
            groupBox1.Controls.Add(Label1);
            groupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(550, 92);
            groupBox1.TabIndex = 49;
            groupBox1.TabStop = false;
            groupBox1.Text = "Importes del Día";
            // Label3
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            Label3.Location = new System.Drawing.Point(395, 27);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(95, 17);
            Label3.TabIndex = 3;
            Label3.Text = "Mercado Pago";
            // txtMercadoPago
            txtMercadoPago.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
            txtMercadoPago.Location = new System.Drawing.Point(370, 46);
            txtMercadoPago.Name = "txtMercadoPago";
            txtMercadoPago.ReadOnly = true;
            txtMercadoPago.Size = new System.Drawing.Size(150, 25);
            txtMercadoPago.TabIndex = 2;
            txtMercadoPago.Text = "0";
            txtMercadoPago.TextAlign = HorizontalAlignment.Center;
            // Label2
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            Label2.Location = new System.Drawing.Point(254, 27);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(49, 17);
            Label2.TabIndex = 3;
            Label2.Text = "Bancos";
            // txtEfectivo
            txtEfectivo.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
            txtEfectivo.Location = new System.Drawing.Point(33, 46);
            txtEfectivo.Name = "txtEfectivo";
            txtEfectivo.ReadOnly = true;
            txtEfectivo.Size = new System.Drawing.Size(150, 25);
            txtEfectivo.TabIndex = 0;
            txtEfectivo.Text = "0";
            txtEfectivo.TextAlign = HorizontalAlignment.Center;
            // txtBanco
            txtBanco.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
            txtBanco.Location = new System.Drawing.Point(202, 46);
            txtBanco.Name = "txtBanco";
            txtBanco.ReadOnly = true;
            txtBanco.Size = new System.Drawing.Size(150, 25);
            txtBanco.TabIndex = 2;
            txtBanco.Text = "0";
            txtBanco.TextAlign = HorizontalAlignment.Center;
            // Label1
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            Label1.Location = new System.Drawing.Point(83, 27);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(53, 17);
            Label1.TabIndex = 1;
            Label1.Text = "Efectivo";
            // groupBox2
            groupBox2.Controls.Add(txtEfectCaja);
            groupBox2.Controls.Add(label4);
            groupBox2.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            groupBox2.Location = new System.Drawing.Point(574, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(242, 92);
            groupBox2.TabIndex = 50;
            groupBox2.TabStop = false;
            groupBox2.Text = "Efectivo en Caja";
            // txtEfectCaja
            txtEfectCaja.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
            txtEfectCaja.Location = new System.Drawing.Point(46, 46);
            txtEfectCaja.Name = "txtEfectCaja";
            txtEfectCaja.ReadOnly = true;
            txtEfectCaja.Size = new System.Drawing.Size(150, 25);
            txtEfectCaja.TabIndex = 2;
            txtEfectCaja.Text = "0";
            txtEfectCaja.TextAlign = HorizontalAlignment.Center;
            // label4
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            label4.Location = new System.Drawing.Point(95, 27);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 17);
            label4.TabIndex = 3;
            label4.Text = "Efectivo";
            // groupBox3
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(txtImporte);
            groupBox3.Controls.Add(btnAgregarMov);
            groupBox3.Controls.Add(cbMovimiento);
            groupBox3.Controls.Add(cbTipo);
            groupBox3.Controls.Add(txtDescripcion);
            groupBox3.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            groupBox3.Location = new System.Drawing.Point(12, 437);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(804, 71);
            groupBox3.TabIndex = 51;
            groupBox3.TabStop = false;
            groupBox3.Text = "Agregar Movimiento de Caja";
            // label8
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            label8.Location = new System.Drawing.Point(533, 17);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(54, 17);
            label8.TabIndex = 75;
            label8.Text = "Importe";
            // label7
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            label7.Location = new System.Drawing.Point(394, 17);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(126, 17);
            label7.TabIndex = 75;
            label7.Text = "Tipo de Movimiento";
            // label6
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            label6.Location = new System.Drawing.Point(260, 18);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(82, 17);
            label6.TabIndex = 74;
            label6.Text = "Tipo de Caja";
            // label5
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            label5.Location = new System.Drawing.Point(19, 19);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(76, 17);
            label5.TabIndex = 73;
            label5.Text = "Descripción";
            // txtImporte
            txtImporte.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            txtImporte.Location = new System.Drawing.Point(536, 36);
            txtImporte.Name = "txtImporte";
            txtImporte.Size = new System.Drawing.Size(124, 25);
            txtImporte.TabIndex = 52;
            txtImporte.KeyPress += txtImporte_KeyPress;
            // btnAgregarMov
            btnAgregarMov.FlatStyle = FlatStyle.Flat;
            btnAgregarMov.Font = new System.Drawing.Font("Segoe UI", 12f);
            btnAgregarMov.Image = (System.Drawing.Image)resources.GetObject("btnAgregarMov.Image");
            btnAgregarMov.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAgregarMov.Location = new System.Drawing.Point(677, 16);
            btnAgregarMov.Name = "btnAgregarMov";
            btnAgregarMov.Size = new System.Drawing.Size(113, 45);
            btnAgregarMov.TabIndex = 72;
            btnAgregarMov.Text = "    Agregar";
            btnAgregarMov.UseVisualStyleBackColor = false;
            btnAgregarMov.Click += btnAgregarMov_Click;
            // cbMovimiento
            cbMovimiento.BackColor = System.Drawing.SystemColors.Window;
            cbMovimiento.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMovimiento.FlatStyle = FlatStyle.Flat;
            cbMovimiento.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            cbMovimiento.FormattingEnabled = true;
            cbMovimiento.Items.AddRange(new object[] { "INGRESO", "EGRESO" });
            cbMovimiento.Location = new System.Drawing.Point(396, 36);
            cbMovimiento.Name = "cbMovimiento";
            cbMovimiento.Size = new System.Drawing.Size(134, 25);
            cbMovimiento.TabIndex = 71;
            cbMovimiento.SelectedIndexChanged += cbMovimiento_SelectedIndexChanged;
            // cbTipo
            cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipo.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            cbTipo.FormattingEnabled = true;
            cbTipo.Items.AddRange(new object[] { "Efectivo", "Banco", "MercadoPago" });
            cbTipo.Location = new System.Drawing.Point(261, 36);
            cbTipo.Name = "cbTipo";
            cbTipo.Size = new System.Drawing.Size(129, 25);
            cbTipo.TabIndex = 70;
            // txtDescripcion
            txtDescripcion.Font = new System.Drawing.Font("Segoe UI", 9.75f);
            txtDescripcion.Location = new System.Drawing.Point(22, 37);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(233, 25);
            txtDescripcion.TabIndex = 0;
            // btnSalir
            btnSalir.FlatStyle = FlatStyle.Flat;
            btnSalir.Font = new System.Drawing.Font("Segoe UI", 12f);
            btnSalir.Image = Lanrevan.Properties.Resources.Cancelar;
            btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSalir.Location = new System.Drawing.Point(712, 514);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(104, 44);
            btnSalir.TabIndex = 52;
            btnSalir.Text = "  Salir";
            btnSalir.UseVisualStyleBackColor = true;
            btnSalir.Click += btnSalir_Click;
            // btnCierreCaja
            btnCierreCaja.FlatStyle = FlatStyle.Flat;
            btnCierreCaja.Font = new System.Drawing.Font("Segoe UI", 12f);
            btnCierreCaja.Image = (System.Drawing.Image)resources.GetObject("btnCierreCaja.Image");
            btnCierreCaja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCierreCaja.Location = new System.Drawing.Point(564, 514);
            btnCierreCaja.Name = "btnCierreCaja";
            btnCierreCaja.Size = new System.Drawing.Size(142, 44);
            btnCierreCaja.TabIndex = 53;
            btnCierreCaja.Text = "     Cierre de Caja";
            btnCierreCaja.UseVisualStyleBackColor = true;
            btnCierreCaja.Click += btnCierreCaja_Click;
            // btnInfoDia
            btnInfoDia.FlatStyle = FlatStyle.Flat;
            btnInfoDia.Font = new System.Drawing.Font("Segoe UI", 12f);
            btnInfoDia.Image = Lanrevan.Properties.Resources.CajaGeneral;
            btnInfoDia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnInfoDia.Location = new System.Drawing.Point(416, 514);
            btnInfoDia.Name = "btnInfoDia";
            btnInfoDia.Size = new System.Drawing.Size(142, 44);
            btnInfoDia.TabIndex = 54;
            btnInfoDia.Text = "     Info Caja";
            btnInfoDia.UseVisualStyleBackColor = true;
            btnInfoDia.Click += btnInfoDia_Click;
            // frmCajaDiaria
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(828, 570);
            Controls.Add(btnInfoDia);
            Controls.Add(btnCierreCaja);
            Controls.Add(btnSalir);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(dgvCaja);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmCajaDiaria";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Caja Diaria";
            Load += frmCajaDiaria_Load;
            ((System.ComponentModel.ISupportInitialize)dgvCaja).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
