using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmUsuariosPerfiles
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgvPerfiles;
        private DataGridViewTextBoxColumn colPerfil;
        private Label lblPerfil;
        internal TextBox txtPerfil;
        internal Button btnNuevo;
        internal Button btnGuardar;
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
            dgvPerfiles = new DataGridView();
            colPerfil = new DataGridViewTextBoxColumn();
            lblPerfil = new Label();
            txtPerfil = new TextBox();
            btnNuevo = new Button();
            btnGuardar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvPerfiles).BeginInit();
            SuspendLayout();
            lblPerfil.Location = new System.Drawing.Point(12, 15);
            lblPerfil.Size = new System.Drawing.Size(90, 23);
            lblPerfil.Text = "Nuevo perfil";
            txtPerfil.Location = new System.Drawing.Point(108, 12);
            txtPerfil.Name = "txtPerfil";
            txtPerfil.Size = new System.Drawing.Size(220, 23);
            txtPerfil.TabIndex = 0;
            btnNuevo.Location = new System.Drawing.Point(338, 8);
            btnNuevo.Name = "btnNuevo";
            btnNuevo.Size = new System.Drawing.Size(105, 30);
            btnNuevo.TabIndex = 1;
            btnNuevo.Text = "Agregar";
            btnNuevo.Click += btnNuevo_Click;
            colPerfil.Name = "colPerfil";
            colPerfil.HeaderText = "Perfil";
            colPerfil.ReadOnly = true;
            colPerfil.Width = 140;
            dgvPerfiles.AllowUserToAddRows = false;
            dgvPerfiles.AllowUserToDeleteRows = false;
            dgvPerfiles.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvPerfiles.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvPerfiles.ColumnHeadersHeight = 44;
            dgvPerfiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPerfiles.Columns.Add(colPerfil);
            dgvPerfiles.Location = new System.Drawing.Point(12, 48);
            dgvPerfiles.Name = "dgvPerfiles";
            dgvPerfiles.RowHeadersVisible = false;
            dgvPerfiles.Size = new System.Drawing.Size(936, 300);
            dgvPerfiles.TabIndex = 2;
            btnGuardar.Location = new System.Drawing.Point(728, 358);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(105, 32);
            btnGuardar.TabIndex = 3;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnCerrar.Location = new System.Drawing.Point(843, 358);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(105, 32);
            btnCerrar.TabIndex = 4;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            CancelButton = btnCerrar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(960, 402);
            Controls.Add(lblPerfil);
            Controls.Add(txtPerfil);
            Controls.Add(btnNuevo);
            Controls.Add(dgvPerfiles);
            Controls.Add(btnGuardar);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUsuariosPerfiles";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Configurar Perfiles";
            Load += frmUsuariosPerfiles_Load;
            ((System.ComponentModel.ISupportInitialize)dgvPerfiles).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
