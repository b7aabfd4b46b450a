using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmBuscarProductos
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblBuscar;
        internal TextBox txtBuscar;
        internal Button btnBuscar;
        internal DataGridView dgvProductos;
        internal Button btnAceptar;
        internal Button btnCancelar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblBuscar = new Label();
            txtBuscar = new TextBox();
            btnBuscar = new Button();
            dgvProductos = new DataGridView();
            btnAceptar = new Button();
            btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvProductos).BeginInit();
            SuspendLayout();
            lblBuscar.AutoSize = true;
            lblBuscar.Location = new Point(12, 16);
            lblBuscar.Text = "Código, Código de Barras o Descripción";
            txtBuscar.Location = new Point(285, 13);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new Size(385, 25);
            txtBuscar.TabIndex = 0;
            txtBuscar.KeyPress += txtBuscar_KeyPress;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(680, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.TabIndex = 1;
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvProductos.AllowUserToAddRows = false;
            dgvProductos.AllowUserToDeleteRows = false;
            dgvProductos.BackgroundColor = Color.WhiteSmoke;
            dgvProductos.BorderStyle = BorderStyle.None;
            dgvProductos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProductos.Location = new Point(12, 48);
            dgvProductos.MultiSelect = false;
            dgvProductos.Name = "dgvProductos";
            dgvProductos.ReadOnly = true;
            dgvProductos.RowHeadersVisible = false;
            dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProductos.Size = new Size(763, 380);
            dgvProductos.TabIndex = 2;
            dgvProductos.CellDoubleClick += dgvProductos_CellDoubleClick;
            btnAceptar.FlatStyle = FlatStyle.Flat;
            btnAceptar.Image = Properties.Resources.Guardar;
            btnAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            btnAceptar.Location = new Point(557, 438);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(104, 40);
            btnAceptar.TabIndex = 3;
            btnAceptar.Text = "   Aceptar";
            btnAceptar.Click += btnAceptar_Click;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Image = Properties.Resources.Cancelar;
            btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelar.Location = new Point(671, 438);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(104, 40);
            btnCancelar.TabIndex = 4;
            btnCancelar.Text = "   Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(787, 490);
            Controls.Add(lblBuscar);
            Controls.Add(txtBuscar);
            Controls.Add(btnBuscar);
            Controls.Add(dgvProductos);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmBuscarProductos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Buscar Productos";
            Load += frmBuscarProductos_Load;
            ((System.ComponentModel.ISupportInitialize)dgvProductos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
