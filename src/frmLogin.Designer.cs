using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmLogin
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitulo;
        private Label lblUsuario;
        private Label lblPassword;
        internal TextBox txtUsuario;
        internal TextBox txtPassword;
        internal CheckBox chkParalelo;
        internal Button btnIngresar;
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
            lblTitulo = new Label();
            lblUsuario = new Label();
            lblPassword = new Label();
            txtUsuario = new TextBox();
            txtPassword = new TextBox();
            chkParalelo = new CheckBox();
            btnIngresar = new Button();
            btnSalir = new Button();
            SuspendLayout();
            lblTitulo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            lblTitulo.ForeColor = System.Drawing.Color.White;
            lblTitulo.Location = new System.Drawing.Point(12, 9);
            lblTitulo.Size = new System.Drawing.Size(336, 32);
            lblTitulo.Text = "Ingreso al Sistema";
            lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblUsuario.ForeColor = System.Drawing.Color.White;
            lblUsuario.Location = new System.Drawing.Point(20, 58);
            lblUsuario.Size = new System.Drawing.Size(90, 23);
            lblUsuario.Text = "Usuario";
            txtUsuario.Location = new System.Drawing.Point(116, 55);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(220, 23);
            txtUsuario.TabIndex = 0;
            lblPassword.ForeColor = System.Drawing.Color.White;
            lblPassword.Location = new System.Drawing.Point(20, 92);
            lblPassword.Size = new System.Drawing.Size(90, 23);
            lblPassword.Text = "Contraseña";
            txtPassword.Location = new System.Drawing.Point(116, 89);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(220, 23);
            txtPassword.TabIndex = 1;
            txtPassword.KeyPress += txtPassword_KeyPress;
            chkParalelo.ForeColor = System.Drawing.Color.White;
            chkParalelo.Location = new System.Drawing.Point(116, 120);
            chkParalelo.Name = "chkParalelo";
            chkParalelo.Size = new System.Drawing.Size(220, 24);
            chkParalelo.TabIndex = 2;
            chkParalelo.Text = "Facturación Local";
            btnIngresar.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnIngresar.FlatStyle = FlatStyle.Flat;
            btnIngresar.ForeColor = System.Drawing.Color.White;
            btnIngresar.Location = new System.Drawing.Point(116, 156);
            btnIngresar.Name = "btnIngresar";
            btnIngresar.Size = new System.Drawing.Size(108, 35);
            btnIngresar.TabIndex = 3;
            btnIngresar.Text = "Ingresar";
            btnIngresar.UseVisualStyleBackColor = false;
            btnIngresar.Click += btnIngresar_Click;
            btnSalir.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnSalir.FlatStyle = FlatStyle.Flat;
            btnSalir.ForeColor = System.Drawing.Color.White;
            btnSalir.Location = new System.Drawing.Point(228, 156);
            btnSalir.Name = "btnSalir";
            btnSalir.Size = new System.Drawing.Size(108, 35);
            btnSalir.TabIndex = 4;
            btnSalir.Text = "Salir";
            btnSalir.UseVisualStyleBackColor = false;
            btnSalir.Click += btnSalir_Click;
            AcceptButton = btnIngresar;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            ClientSize = new System.Drawing.Size(360, 206);
            Controls.Add(lblTitulo);
            Controls.Add(lblUsuario);
            Controls.Add(txtUsuario);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(chkParalelo);
            Controls.Add(btnIngresar);
            Controls.Add(btnSalir);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ingreso";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
