using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmNvoCliente
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblCodCliente;
        private Label lblDescCliente;
        private Label lblDocumento;
        private Label lblDireccion;
        private Label lblFacturacion;
        private Label lblTipoCliente;
        internal Label lblSaldo;
        internal TextBox txtCodCliente;
        internal TextBox txtDescCliente;
        internal TextBox txtDocumento;
        internal TextBox txtDireccion;
        internal ComboBox cbFacturacion;
        internal ComboBox cbTipoCliente;
        internal Button btnGuardar;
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
            lblCodCliente = new Label();
            lblDescCliente = new Label();
            lblDocumento = new Label();
            lblDireccion = new Label();
            lblFacturacion = new Label();
            lblTipoCliente = new Label();
            lblSaldo = new Label();
            txtCodCliente = new TextBox();
            txtDescCliente = new TextBox();
            txtDocumento = new TextBox();
            txtDireccion = new TextBox();
            cbFacturacion = new ComboBox();
            cbTipoCliente = new ComboBox();
            btnGuardar = new Button();
            btnSalir = new Button();
            SuspendLayout();
            lblCodCliente.Location = new System.Drawing.Point(20, 23);
            lblCodCliente.Size = new System.Drawing.Size(110, 23);
            lblCodCliente.Text = "Código";
            txtCodCliente.Location = new System.Drawing.Point(136, 20);
            txtCodCliente.Name = "txtCodCliente";
            txtCodCliente.Size = new System.Drawing.Size(150, 25);
            txtCodCliente.TabIndex = 0;
            lblDescCliente.Location = new System.Drawing.Point(20, 57);
            lblDescCliente.Size = new System.Drawing.Size(110, 23);
            lblDescCliente.Text = "Nombre";
            txtDescCliente.Location = new System.Drawing.Point(136, 54);
            txtDescCliente.Name = "txtDescCliente";
            txtDescCliente.Size = new System.Drawing.Size(330, 25);
            txtDescCliente.TabIndex = 1;
            lblDocumento.Location = new System.Drawing.Point(20, 91);
            lblDocumento.Size = new System.Drawing.Size(110, 23);
            lblDocumento.Text = "CUIT / DNI";
            txtDocumento.Location = new System.Drawing.Point(136, 88);
            txtDocumento.Name = "txtDocumento";
            txtDocumento.Size = new System.Drawing.Size(150, 25);
            txtDocumento.TabIndex = 2;
            lblDireccion.Location = new System.Drawing.Point(20, 125);
            lblDireccion.Size = new System.Drawing.Size(110, 23);
            lblDireccion.Text = "Dirección";
            txtDireccion.Location = new System.Drawing.Point(136, 122);
            txtDireccion.Name = "txtDireccion";
            txtDireccion.Size = new System.Drawing.Size(330, 25);
            txtDireccion.TabIndex = 3;
            lblFacturacion.Location = new System.Drawing.Point(20, 159);
            lblFacturacion.Size = new System.Drawing.Size(110, 23);
            lblFacturacion.Text = "Condición IVA";
            cbFacturacion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFacturacion.Items.AddRange(new object[] { "Consumidor Final", "IVA Responsable Inscripto", "Responsable Monotributo",
                "IVA Sujeto Exento", "Sujeto No Categorizado", "Proveedor del Exterior", "Cliente del Exterior",
                "IVA Liberado - Ley N° 19.640", "Monotributista Social", "IVA No Alcanzado",
                "Monotributo Trabajador Independiente Promovido" });
            cbFacturacion.Location = new System.Drawing.Point(136, 156);
            cbFacturacion.Name = "cbFacturacion";
            cbFacturacion.Size = new System.Drawing.Size(330, 25);
            cbFacturacion.TabIndex = 4;
            lblTipoCliente.Location = new System.Drawing.Point(20, 193);
            lblTipoCliente.Size = new System.Drawing.Size(110, 23);
            lblTipoCliente.Text = "Tipo de Cliente";
            cbTipoCliente.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoCliente.Location = new System.Drawing.Point(136, 190);
            cbTipoCliente.Name = "cbTipoCliente";
            cbTipoCliente.Size = new System.Drawing.Size(330, 25);
            cbTipoCliente.TabIndex = 5;
            lblSaldo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblSaldo.Location = new System.Drawing.Point(20, 232);
            lblSaldo.Name = "lblSaldo";
            lblSaldo.Size = new System.Drawing.Size(220, 23);
            lblSaldo.Visible = false;
            btnGuardar.Location = new System.Drawing.Point(246, 226);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(108, 35);
            btnGuardar.TabIndex = 6;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnSalir.Location = new System.Drawing.Point(358, 226);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(108, 35);
            btnSalir.TabIndex = 7;
            btnSalir.Text = "Salir";
            btnSalir.Click += btnSalir_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(490, 278);
            Controls.Add(lblCodCliente);
            Controls.Add(txtCodCliente);
            Controls.Add(lblDescCliente);
            Controls.Add(txtDescCliente);
            Controls.Add(lblDocumento);
            Controls.Add(txtDocumento);
            Controls.Add(lblDireccion);
            Controls.Add(txtDireccion);
            Controls.Add(lblFacturacion);
            Controls.Add(cbFacturacion);
            Controls.Add(lblTipoCliente);
            Controls.Add(cbTipoCliente);
            Controls.Add(lblSaldo);
            Controls.Add(btnGuardar);
            Controls.Add(btnSalir);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNvoCliente";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Nuevo Cliente";
            Load += frmNvoCliente_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
