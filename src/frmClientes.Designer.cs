using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmClientes
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblBuscar;
        internal TextBox txtBuscar;
        internal DataGridView dgvClientes;
        internal Button btnSeleccionar;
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
            lblBuscar = new Label();
            txtBuscar = new TextBox();
            dgvClientes = new DataGridView();
            btnSeleccionar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvClientes).BeginInit();
            SuspendLayout();
            lblBuscar.AutoSize = true;
            lblBuscar.Location = new Point(12, 16);
            lblBuscar.Text = "Buscar (código, nombre o documento):";
            txtBuscar.Location = new Point(290, 12);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new Size(462, 24);
            txtBuscar.TabIndex = 0;
            txtBuscar.TextChanged += txtBuscar_TextChanged;
            dgvClientes.AllowUserToAddRows = false;
            dgvClientes.AllowUserToDeleteRows = false;
            dgvClientes.BackgroundColor = Color.WhiteSmoke;
            dgvClientes.Location = new Point(12, 46);
            dgvClientes.MultiSelect = false;
            dgvClientes.Name = "dgvClientes";
            dgvClientes.ReadOnly = true;
            dgvClientes.RowHeadersVisible = false;
            dgvClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvClientes.Size = new Size(740, 380);
            dgvClientes.TabIndex = 1;
            dgvClientes.CellDoubleClick += dgvClientes_CellDoubleClick;
            btnSeleccionar.FlatStyle = FlatStyle.Flat;
            btnSeleccionar.Location = new Point(532, 436);
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Size = new Size(108, 35);
            btnSeleccionar.TabIndex = 2;
            btnSeleccionar.Text = "Seleccionar";
            btnSeleccionar.Click += btnSeleccionar_Click;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Location = new Point(644, 436);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(108, 35);
            btnCerrar.TabIndex = 3;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AcceptButton = btnSeleccionar;
            BackColor = Color.White;
            ClientSize = new Size(764, 482);
            Controls.Add(lblBuscar);
            Controls.Add(txtBuscar);
            Controls.Add(dgvClientes);
            Controls.Add(btnSeleccionar);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmClientes";
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmClientes_Load;
            ((System.ComponentModel.ISupportInitialize)dgvClientes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
