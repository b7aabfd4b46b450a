using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmProveedores
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblBuscar;
        internal TextBox txtBuscar;
        internal Button btnBuscar;
        internal DataGridView dgvProveedores;
        internal Button btnSeleccionar;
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
            lblBuscar = new Label();
            txtBuscar = new TextBox();
            btnBuscar = new Button();
            dgvProveedores = new DataGridView();
            btnSeleccionar = new Button();
            btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvProveedores).BeginInit();
            SuspendLayout();
            lblBuscar.Location = new System.Drawing.Point(12, 15);
            lblBuscar.Size = new System.Drawing.Size(60, 23);
            lblBuscar.Text = "Buscar";
            txtBuscar.Location = new System.Drawing.Point(78, 12);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new System.Drawing.Size(360, 23);
            txtBuscar.TabIndex = 0;
            txtBuscar.KeyPress += txtBuscar_KeyPress;
            btnBuscar.Location = new System.Drawing.Point(448, 8);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(105, 30);
            btnBuscar.TabIndex = 1;
            btnBuscar.Text = "Buscar";
            btnBuscar.Click += btnBuscar_Click;
            dgvProveedores.AllowUserToAddRows = false;
            dgvProveedores.AllowUserToDeleteRows = false;
            dgvProveedores.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvProveedores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProveedores.Location = new System.Drawing.Point(12, 48);
            dgvProveedores.MultiSelect = false;
            dgvProveedores.Name = "dgvProveedores";
            dgvProveedores.ReadOnly = true;
            dgvProveedores.RowHeadersVisible = false;
            dgvProveedores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProveedores.Size = new System.Drawing.Size(760, 330);
            dgvProveedores.TabIndex = 2;
            dgvProveedores.CellDoubleClick += dgvProveedores_CellDoubleClick;
            btnSeleccionar.Location = new System.Drawing.Point(552, 388);
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Size = new System.Drawing.Size(105, 32);
            btnSeleccionar.TabIndex = 3;
            btnSeleccionar.Text = "Seleccionar";
            btnSeleccionar.Click += btnSeleccionar_Click;
            btnCancelar.Location = new System.Drawing.Point(667, 388);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(105, 32);
            btnCancelar.TabIndex = 4;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            CancelButton = btnCancelar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(784, 432);
            Controls.Add(lblBuscar);
            Controls.Add(txtBuscar);
            Controls.Add(btnBuscar);
            Controls.Add(dgvProveedores);
            Controls.Add(btnSeleccionar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmProveedores";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Proveedores";
            Load += frmProveedores_Load;
            ((System.ComponentModel.ISupportInitialize)dgvProveedores).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
