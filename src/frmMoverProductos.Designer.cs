using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmMoverProductos
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblCodigo;
        private Label lblCantidad;
        private Label lblOrigen;
        private Label lblDestino;
        internal Label lblDescripcion;
        internal TextBox txtCodigo;
        internal TextBox txtCantidad;
        internal ComboBox cbOrigen;
        internal ComboBox cbDestino;
        internal Button btnMover;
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
            lblOrigen = new Label();
            lblDestino = new Label();
            lblDescripcion = new Label();
            txtCodigo = new TextBox();
            txtCantidad = new TextBox();
            cbOrigen = new ComboBox();
            cbDestino = new ComboBox();
            btnMover = new Button();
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
            lblOrigen.Location = new Point(12, 119);
            lblOrigen.Size = new Size(122, 23);
            lblOrigen.Text = "Depósito Origen";
            cbOrigen.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOrigen.Location = new Point(140, 116);
            cbOrigen.Name = "cbOrigen";
            cbOrigen.Size = new Size(180, 25);
            cbOrigen.TabIndex = 2;
            lblDestino.Location = new Point(12, 151);
            lblDestino.Size = new Size(122, 23);
            lblDestino.Text = "Depósito Destino";
            cbDestino.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDestino.Location = new Point(140, 148);
            cbDestino.Name = "cbDestino";
            cbDestino.Size = new Size(180, 25);
            cbDestino.TabIndex = 3;
            btnMover.FlatStyle = FlatStyle.Flat;
            btnMover.Image = Properties.Resources.Stock;
            btnMover.ImageAlign = ContentAlignment.MiddleLeft;
            btnMover.Location = new Point(226, 190);
            btnMover.Name = "btnMover";
            btnMover.Size = new Size(104, 40);
            btnMover.TabIndex = 4;
            btnMover.Text = "   Mover";
            btnMover.Click += btnMover_Click;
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
            Controls.Add(lblOrigen);
            Controls.Add(cbOrigen);
            Controls.Add(lblDestino);
            Controls.Add(cbDestino);
            Controls.Add(btnMover);
            Controls.Add(btnCancelar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmMoverProductos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Mover Productos entre Depósitos";
            Load += frmMoverProductos_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
