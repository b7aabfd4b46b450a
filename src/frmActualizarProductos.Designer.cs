using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmActualizarProductos
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblLista;
        internal DataGridView dgvProductos;
        internal Button btnActualizar;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblLista = new Label();
            dgvProductos = new DataGridView();
            btnActualizar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvProductos).BeginInit();
            SuspendLayout();
            lblLista.AutoSize = true;
            lblLista.Location = new Point(12, 16);
            lblLista.Name = "lblLista";
            lblLista.Text = "Lista remota:";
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
            dgvProductos.TabIndex = 0;
            btnActualizar.FlatStyle = FlatStyle.Flat;
            btnActualizar.Image = Properties.Resources.download;
            btnActualizar.ImageAlign = ContentAlignment.MiddleLeft;
            btnActualizar.Location = new Point(561, 438);
            btnActualizar.Name = "btnActualizar";
            btnActualizar.Size = new Size(120, 40);
            btnActualizar.Text = "   Actualizar";
            btnActualizar.Click += btnActualizar_Click;
            btnActualizar.TabIndex = 1;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(691, 438);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            btnCerrar.TabIndex = 2;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(807, 490);
            Controls.Add(lblLista);
            Controls.Add(dgvProductos);
            Controls.Add(btnActualizar);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmActualizarProductos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Actualizar Remoto";
            Load += frmActualizarProductos_Load;
            ((System.ComponentModel.ISupportInitialize)dgvProductos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
