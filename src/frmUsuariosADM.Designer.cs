using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmUsuariosADM
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgvUsuarios;
        private Label lblPerfil;
        private Label lblPassword;
        private Label lblRepetir;
        internal ComboBox cbPerfil;
        internal TextBox txtPassword;
        internal TextBox txtRepetir;
        internal Button btnPerfil;
        internal Button btnPassword;
        internal Button btnEliminar;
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
            dgvUsuarios = new DataGridView();
            lblPerfil = new Label();
            lblPassword = new Label();
            lblRepetir = new Label();
            cbPerfil = new ComboBox();
            txtPassword = new TextBox();
            txtRepetir = new TextBox();
            btnPerfil = new Button();
            btnPassword = new Button();
            btnEliminar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvUsuarios).BeginInit();
            SuspendLayout();
            dgvUsuarios.AllowUserToAddRows = false;
            dgvUsuarios.AllowUserToDeleteRows = false;
            dgvUsuarios.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvUsuarios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvUsuarios.Location = new System.Drawing.Point(12, 12);
            dgvUsuarios.MultiSelect = false;
            dgvUsuarios.Name = "dgvUsuarios";
            dgvUsuarios.ReadOnly = true;
            dgvUsuarios.RowHeadersVisible = false;
            dgvUsuarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUsuarios.Size = new System.Drawing.Size(330, 300);
            dgvUsuarios.TabIndex = 0;
            dgvUsuarios.SelectionChanged += dgvUsuarios_SelectionChanged;
            lblPerfil.Location = new System.Drawing.Point(356, 12);
            lblPerfil.Size = new System.Drawing.Size(220, 20);
            lblPerfil.Text = "Perfil";
            cbPerfil.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPerfil.Location = new System.Drawing.Point(356, 35);
            cbPerfil.Name = "cbPerfil";
            cbPerfil.Size = new System.Drawing.Size(220, 23);
            cbPerfil.TabIndex = 1;
            btnPerfil.Location = new System.Drawing.Point(356, 64);
            btnPerfil.Name = "btnPerfil";
            btnPerfil.Size = new System.Drawing.Size(220, 30);
            btnPerfil.TabIndex = 2;
            btnPerfil.Text = "Cambiar Perfil";
            btnPerfil.Click += btnPerfil_Click;
            lblPassword.Location = new System.Drawing.Point(356, 108);
            lblPassword.Size = new System.Drawing.Size(220, 20);
            lblPassword.Text = "Nueva contraseña";
            txtPassword.Location = new System.Drawing.Point(356, 131);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(220, 23);
            txtPassword.TabIndex = 3;
            lblRepetir.Location = new System.Drawing.Point(356, 160);
            lblRepetir.Size = new System.Drawing.Size(220, 20);
            lblRepetir.Text = "Repetir contraseña";
            txtRepetir.Location = new System.Drawing.Point(356, 183);
            txtRepetir.Name = "txtRepetir";
            txtRepetir.PasswordChar = '*';
            txtRepetir.Size = new System.Drawing.Size(220, 23);
            txtRepetir.TabIndex = 4;
            btnPassword.Location = new System.Drawing.Point(356, 212);
            btnPassword.Name = "btnPassword";
            btnPassword.Size = new System.Drawing.Size(220, 30);
            btnPassword.TabIndex = 5;
            btnPassword.Text = "Cambiar Contraseña";
            btnPassword.Click += btnPassword_Click;
            btnEliminar.Location = new System.Drawing.Point(356, 282);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Size = new System.Drawing.Size(105, 30);
            btnEliminar.TabIndex = 6;
            btnEliminar.Text = "Eliminar";
            btnEliminar.Click += btnEliminar_Click;
            btnCerrar.Location = new System.Drawing.Point(471, 282);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(105, 30);
            btnCerrar.TabIndex = 7;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            CancelButton = btnCerrar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(590, 324);
            Controls.Add(dgvUsuarios);
            Controls.Add(lblPerfil);
            Controls.Add(cbPerfil);
            Controls.Add(btnPerfil);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblRepetir);
            Controls.Add(txtRepetir);
            Controls.Add(btnPassword);
            Controls.Add(btnEliminar);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUsuariosADM";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Administrar Usuarios";
            Load += frmUsuariosADM_Load;
            ((System.ComponentModel.ISupportInitialize)dgvUsuarios).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
