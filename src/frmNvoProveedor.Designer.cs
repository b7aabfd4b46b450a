using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmNvoProveedor
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDescripcion;
        internal TextBox txtDescripcion;
        private Label lblCuit;
        internal TextBox txtCuit;
        private Label lblDireccion;
        internal TextBox txtDireccion;
        private Label lblTelefono;
        internal TextBox txtTelefono;
        private Label lblMail;
        internal TextBox txtMail;
        internal Button btnGuardar;
        internal Button btnCancelar;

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
            lblDescripcion = new Label();
            txtDescripcion = new TextBox();
            lblCuit = new Label();
            txtCuit = new TextBox();
            lblDireccion = new Label();
            txtDireccion = new TextBox();
            lblTelefono = new Label();
            txtTelefono = new TextBox();
            lblMail = new Label();
            txtMail = new TextBox();
            btnGuardar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblDescripcion.Location = new System.Drawing.Point(12, 15);
            lblDescripcion.Size = new System.Drawing.Size(100, 23);
            lblDescripcion.Text = "Nombre";
            txtDescripcion.Location = new System.Drawing.Point(118, 12);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(300, 23);
            txtDescripcion.TabIndex = 0;
            lblCuit.Location = new System.Drawing.Point(12, 49);
            lblCuit.Size = new System.Drawing.Size(100, 23);
            lblCuit.Text = "CUIT";
            txtCuit.Location = new System.Drawing.Point(118, 46);
            txtCuit.Name = "txtCuit";
            txtCuit.Size = new System.Drawing.Size(300, 23);
            txtCuit.TabIndex = 1;
            lblDireccion.Location = new System.Drawing.Point(12, 83);
            lblDireccion.Size = new System.Drawing.Size(100, 23);
            lblDireccion.Text = "Dirección";
            txtDireccion.Location = new System.Drawing.Point(118, 80);
            txtDireccion.Name = "txtDireccion";
            txtDireccion.Size = new System.Drawing.Size(300, 23);
            txtDireccion.TabIndex = 2;
            lblTelefono.Location = new System.Drawing.Point(12, 117);
            lblTelefono.Size = new System.Drawing.Size(100, 23);
            lblTelefono.Text = "Teléfono";
            txtTelefono.Location = new System.Drawing.Point(118, 114);
            txtTelefono.Name = "txtTelefono";
            txtTelefono.Size = new System.Drawing.Size(300, 23);
            txtTelefono.TabIndex = 3;
            lblMail.Location = new System.Drawing.Point(12, 151);
            lblMail.Size = new System.Drawing.Size(100, 23);
            lblMail.Text = "Mail";
            txtMail.Location = new System.Drawing.Point(118, 148);
            txtMail.Name = "txtMail";
            txtMail.Size = new System.Drawing.Size(300, 23);
            txtMail.TabIndex = 4;
            btnGuardar.Location = new System.Drawing.Point(198, 188);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(105, 32);
            btnGuardar.TabIndex = 5;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnCancelar.Location = new System.Drawing.Point(313, 188);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(105, 32);
            btnCancelar.TabIndex = 6;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            CancelButton = btnCancelar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(430, 232);
            Controls.Add(lblDescripcion);
            Controls.Add(txtDescripcion);
            Controls.Add(lblCuit);
            Controls.Add(txtCuit);
            Controls.Add(lblDireccion);
            Controls.Add(txtDireccion);
            Controls.Add(lblTelefono);
            Controls.Add(txtTelefono);
            Controls.Add(lblMail);
            Controls.Add(txtMail);
            Controls.Add(btnGuardar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNvoProveedor";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nuevo Proveedor";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
