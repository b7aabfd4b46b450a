using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmIngresarDeposito
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblCodigo;
        private Label lblCantidad;
        private Label lblDeposito;
        private Label lblObservaciones;
        internal Label lblDescripcion;
        internal TextBox txtCodigo;
        internal TextBox txtCantidad;
        internal ComboBox cbDeposito;
        internal TextBox txtObservaciones;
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
            lblCodigo = new Label();
            lblCantidad = new Label();
            lblDeposito = new Label();
            lblObservaciones = new Label();
            lblDescripcion = new Label();
            txtCodigo = new TextBox();
            txtCantidad = new TextBox();
            cbDeposito = new ComboBox();
            txtObservaciones = new TextBox();
            btnGuardar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblCodigo.Location = new Point(12, 23);
            lblCodigo.Size = new Size(122, 23);
            lblCodigo.Text = "Código Producto";
            txtCodigo.Location = new Point(140, 20);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new Size(180, 25);
            txtCodigo.TabIndex = 0;
            txtCodigo.KeyPress += txtCodigo_KeyPress;
            lblDescripcion.Location = new Point(140, 52);
            lblDescripcion.Name = "lblDescripcion";
            lblDescripcion.Size = new Size(300, 23);
            lblCantidad.Location = new Point(12, 87);
            lblCantidad.Size = new Size(122, 23);
            lblCantidad.Text = "Cantidad";
            txtCantidad.Location = new Point(140, 84);
            txtCantidad.Name = "txtCantidad";
            txtCantidad.Size = new Size(100, 25);
            txtCantidad.TabIndex = 1;
            lblDeposito.Location = new Point(12, 119);
            lblDeposito.Size = new Size(122, 23);
            lblDeposito.Text = "Depósito";
            cbDeposito.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDeposito.Location = new Point(140, 116);
            cbDeposito.Name = "cbDeposito";
            cbDeposito.Size = new Size(180, 25);
            cbDeposito.TabIndex = 2;
            lblObservaciones.Location = new Point(12, 151);
            lblObservaciones.Size = new Size(122, 23);
            lblObservaciones.Text = "Observaciones";
            txtObservaciones.Location = new Point(140, 148);
            txtObservaciones.Name = "txtObservaciones";
            txtObservaciones.Size = new Size(300, 25);
            txtObservaciones.TabIndex = 3;
            btnGuardar.FlatStyle = FlatStyle.Flat;
            btnGuardar.Image = Properties.Resources.Guardar;
            btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            btnGuardar.Location = new Point(226, 190);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(104, 40);
            btnGuardar.TabIndex = 4;
            btnGuardar.Text = "   Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Image = Properties.Resources.Cancelar;
            btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelar.Location = new Point(336, 190);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(104, 40);
            btnCancelar.TabIndex = 5;
            btnCancelar.Text = "   Cerrar";
            btnCancelar.Click += btnCancelar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(456, 244);
            Controls.Add(lblCodigo);
            Controls.Add(txtCodigo);
            Controls.Add(lblDescripcion);
            Controls.Add(lblCantidad);
            Controls.Add(txtCantidad);
            Controls.Add(lblDeposito);
            Controls.Add(cbDeposito);
            Controls.Add(lblObservaciones);
            Controls.Add(txtObservaciones);
            Controls.Add(btnGuardar);
            Controls.Add(btnCancelar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmIngresarDeposito";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ingresar Productos a Depósito";
            Load += frmIngresarDeposito_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
