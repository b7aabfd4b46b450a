using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmBuscarProductosLocal
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblBuscar;
        internal TextBox txtBuscar;
        internal Button btnBuscar;
        internal DataGridView dgvProductos;
        internal Button btnCerrar;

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
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvProductos).BeginInit();
            SuspendLayout();
            lblBuscar.AutoSize = true;
            lblBuscar.Location = new Point(12, 16);
            lblBuscar.Text = "Código, Código de Barras o Descripción";
            txtBuscar.Location = new Point(285, 13);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new Size(405, 25);
            txtBuscar.KeyPress += txtBuscar_KeyPress;
            txtBuscar.TabIndex = 0;
            btnBuscar.FlatStyle = FlatStyle.Flat;
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(700, 11);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(95, 29);
            btnBuscar.Text = "   Buscar";
            btnBuscar.Click += btnBuscar_Click;
            btnBuscar.TabIndex = 1;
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
            dgvProductos.Size = new Size(783, 380);
            dgvProductos.TabIndex = 2;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(691, 438);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            btnCerrar.TabIndex = 3;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(807, 490);
            Controls.Add(lblBuscar);
            Controls.Add(txtBuscar);
            Controls.Add(btnBuscar);
            Controls.Add(dgvProductos);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmBuscarProductosLocal";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Precios Local";
            ((System.ComponentModel.ISupportInitialize)dgvProductos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
