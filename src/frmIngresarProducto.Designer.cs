using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmIngresarProducto
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblCodigo;
        internal TextBox txtCodigo;
        internal Button btnBuscar;
        internal Label lblProducto;
        private Label lblCantidad;
        internal TextBox txtCantidad;
        private Label lblObservaciones;
        internal TextBox txtObservaciones;
        internal Button btnIngresar;
        internal Button btnCancelar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblCodigo = new Label();
            txtCodigo = new TextBox();
            btnBuscar = new Button();
            lblProducto = new Label();
            lblCantidad = new Label();
            txtCantidad = new TextBox();
            lblObservaciones = new Label();
            txtObservaciones = new TextBox();
            btnIngresar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblCodigo.AutoSize = true;
            lblCodigo.Location = new Point(12, 18);
            lblCodigo.Text = "Código o Código de Barras";
            txtCodigo.Location = new Point(190, 15);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new Size(220, 25);
            txtCodigo.TabIndex = 0;
            txtCodigo.KeyPress += txtCodigo_KeyPress;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(420, 13);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.TabIndex = 1;
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            lblProducto.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            lblProducto.Location = new Point(12, 52);
            lblProducto.Name = "lblProducto";
            lblProducto.Size = new Size(503, 23);
            lblCantidad.AutoSize = true;
            lblCantidad.Location = new Point(12, 88);
            lblCantidad.Text = "Cantidad a ingresar";
            txtCantidad.Location = new Point(190, 85);
            txtCantidad.Name = "txtCantidad";
            txtCantidad.Size = new Size(120, 25);
            txtCantidad.TabIndex = 2;
            txtCantidad.KeyPress += txtCantidad_KeyPress;
            lblObservaciones.AutoSize = true;
            lblObservaciones.Location = new Point(12, 123);
            lblObservaciones.Text = "Observaciones";
            txtObservaciones.Location = new Point(190, 120);
            txtObservaciones.Name = "txtObservaciones";
            txtObservaciones.Size = new Size(325, 25);
            txtObservaciones.TabIndex = 3;
            btnIngresar.FlatStyle = FlatStyle.Flat;
            btnIngresar.Image = Properties.Resources.Stock;
            btnIngresar.ImageAlign = ContentAlignment.MiddleLeft;
            btnIngresar.Location = new Point(297, 160);
            btnIngresar.Name = "btnIngresar";
            btnIngresar.Size = new Size(104, 40);
            btnIngresar.TabIndex = 4;
            btnIngresar.Text = "   Ingresar";
            btnIngresar.Click += btnIngresar_Click;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Image = Properties.Resources.Cancelar;
            btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelar.Location = new Point(411, 160);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(104, 40);
            btnCancelar.TabIndex = 5;
            btnCancelar.Text = "   Cerrar";
            btnCancelar.Click += btnCancelar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(527, 212);
            Controls.Add(lblCodigo);
            Controls.Add(txtCodigo);
            Controls.Add(btnBuscar);
            Controls.Add(lblProducto);
            Controls.Add(lblCantidad);
            Controls.Add(txtCantidad);
            Controls.Add(lblObservaciones);
            Controls.Add(txtObservaciones);
            Controls.Add(btnIngresar);
            Controls.Add(btnCancelar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmIngresarProducto";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ingreso a Stock";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
