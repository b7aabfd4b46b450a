using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmNvoUsuario
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblUsuario;
        private Label lblPassword;
        private Label lblRepetir;
        private Label lblPerfil;
        internal TextBox txtUsuario;
        internal TextBox txtPassword;
        internal TextBox txtRepetir;
        internal ComboBox cbPerfil;
        internal Button btnGuardar;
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
            lblUsuario = new Label();
            lblPassword = new Label();
            lblRepetir = new Label();
            lblPerfil = new Label();
            txtUsuario = new TextBox();
            txtPassword = new TextBox();
            txtRepetir = new TextBox();
            cbPerfil = new ComboBox();
            btnGuardar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblUsuario.Location = new System.Drawing.Point(12, 15);
            lblUsuario.Size = new System.Drawing.Size(130, 23);
            lblUsuario.Text = "Usuario";
            txtUsuario.Location = new System.Drawing.Point(148, 12);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(220, 23);
            txtUsuario.TabIndex = 0;
            lblPassword.Location = new System.Drawing.Point(12, 49);
            lblPassword.Size = new System.Drawing.Size(130, 23);
            lblPassword.Text = "Contraseña";
            txtPassword.Location = new System.Drawing.Point(148, 46);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(220, 23);
            txtPassword.TabIndex = 1;
            lblRepetir.Location = new System.Drawing.Point(12, 83);
            lblRepetir.Size = new System.Drawing.Size(130, 23);
            lblRepetir.Text = "Repetir contraseña";
            txtRepetir.Location = new System.Drawing.Point(148, 80);
            txtRepetir.Name = "txtRepetir";
            txtRepetir.PasswordChar = '*';
            txtRepetir.Size = new System.Drawing.Size(220, 23);
            txtRepetir.TabIndex = 2;
            lblPerfil.Location = new System.Drawing.Point(12, 117);
            lblPerfil.Size = new System.Drawing.Size(130, 23);
            lblPerfil.Text = "Perfil";
            cbPerfil.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPerfil.Location = new System.Drawing.Point(148, 114);
            cbPerfil.Name = "cbPerfil";
            cbPerfil.Size = new System.Drawing.Size(220, 23);
            cbPerfil.TabIndex = 3;
            btnGuardar.Location = new System.Drawing.Point(148, 154);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(105, 32);
            btnGuardar.TabIndex = 4;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnCancelar.Location = new System.Drawing.Point(263, 154);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(105, 32);
            btnCancelar.TabIndex = 5;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            CancelButton = btnCancelar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(380, 198);
            Controls.Add(lblUsuario);
            Controls.Add(txtUsuario);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblRepetir);
            Controls.Add(txtRepetir);
            Controls.Add(lblPerfil);
            Controls.Add(cbPerfil);
            Controls.Add(btnGuardar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNvoUsuario";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nuevo Usuario";
            Load += frmNvoUsuario_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
