using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmTipoClientes
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgvTipoClientes;
        private Label lblDescripcion;
        private Label lblCategorias;
        internal TextBox txtDescripcion;
        internal CheckedListBox clbCategorias;
        internal Button btnNuevo;
        internal Button btnGuardar;
        internal Button btnEliminar;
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
            dgvTipoClientes = new DataGridView();
            lblDescripcion = new Label();
            lblCategorias = new Label();
            txtDescripcion = new TextBox();
            clbCategorias = new CheckedListBox();
            btnNuevo = new Button();
            btnGuardar = new Button();
            btnEliminar = new Button();
            btnSalir = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvTipoClientes).BeginInit();
            SuspendLayout();
            dgvTipoClientes.AllowUserToAddRows = false;
            dgvTipoClientes.AllowUserToDeleteRows = false;
            dgvTipoClientes.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvTipoClientes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTipoClientes.Location = new System.Drawing.Point(12, 12);
            dgvTipoClientes.MultiSelect = false;
            dgvTipoClientes.Name = "dgvTipoClientes";
            dgvTipoClientes.ReadOnly = true;
            dgvTipoClientes.RowHeadersVisible = false;
            dgvTipoClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTipoClientes.Size = new System.Drawing.Size(420, 373);
            dgvTipoClientes.TabIndex = 0;
            dgvTipoClientes.CellClick += dgvTipoClientes_CellClick;
            lblDescripcion.Location = new System.Drawing.Point(448, 12);
            lblDescripcion.Size = new System.Drawing.Size(270, 20);
            lblDescripcion.Text = "Descripción";
            txtDescripcion.Location = new System.Drawing.Point(448, 34);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.Size = new System.Drawing.Size(270, 25);
            txtDescripcion.TabIndex = 1;
            lblCategorias.Location = new System.Drawing.Point(448, 68);
            lblCategorias.Size = new System.Drawing.Size(270, 38);
            lblCategorias.Text = "Categorías con precio mayorista (ninguna marcada = todas)";
            clbCategorias.CheckOnClick = true;
            clbCategorias.Location = new System.Drawing.Point(448, 108);
            clbCategorias.Name = "clbCategorias";
            clbCategorias.Size = new System.Drawing.Size(270, 184);
            clbCategorias.TabIndex = 2;
            btnNuevo.Location = new System.Drawing.Point(448, 304);
            btnNuevo.Name = "btnNuevo";
            btnNuevo.Size = new System.Drawing.Size(86, 35);
            btnNuevo.TabIndex = 3;
            btnNuevo.Text = "Nuevo";
            btnNuevo.Click += btnNuevo_Click;
            btnGuardar.Location = new System.Drawing.Point(540, 304);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(86, 35);
            btnGuardar.TabIndex = 4;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnEliminar.Location = new System.Drawing.Point(632, 304);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Size = new System.Drawing.Size(86, 35);
            btnEliminar.TabIndex = 5;
            btnEliminar.Text = "Eliminar";
            btnEliminar.Click += btnEliminar_Click;
            btnSalir.Location = new System.Drawing.Point(632, 350);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(86, 35);
            btnSalir.TabIndex = 6;
            btnSalir.Text = "Salir";
            btnSalir.Click += btnSalir_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(732, 398);
            Controls.Add(dgvTipoClientes);
            Controls.Add(lblDescripcion);
            Controls.Add(txtDescripcion);
            Controls.Add(lblCategorias);
            Controls.Add(clbCategorias);
            Controls.Add(btnNuevo);
            Controls.Add(btnGuardar);
            Controls.Add(btnEliminar);
            Controls.Add(btnSalir);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTipoClientes";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tipos de Cliente";
            Load += frmTipoClientes_Load;
            ((System.ComponentModel.ISupportInitialize)dgvTipoClientes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
