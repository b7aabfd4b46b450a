using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmUsuarioCambiarPass
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblUsuario;
        private Label lblActual;
        private Label lblNueva;
        private Label lblRepetir;
        internal TextBox txtActual;
        internal TextBox txtNueva;
        internal TextBox txtRepetir;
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
            lblActual = new Label();
            lblNueva = new Label();
            lblRepetir = new Label();
            txtActual = new TextBox();
            txtNueva = new TextBox();
            txtRepetir = new TextBox();
            btnGuardar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lblUsuario.Location = new System.Drawing.Point(12, 12);
            lblUsuario.Name = "lblUsuario";
            lblUsuario.Size = new System.Drawing.Size(356, 23);
            lblActual.Location = new System.Drawing.Point(12, 49);
            lblActual.Size = new System.Drawing.Size(130, 23);
            lblActual.Text = "Contraseña actual";
            txtActual.Location = new System.Drawing.Point(148, 46);
            txtActual.Name = "txtActual";
            txtActual.PasswordChar = '*';
            txtActual.Size = new System.Drawing.Size(220, 23);
            txtActual.TabIndex = 0;
            lblNueva.Location = new System.Drawing.Point(12, 83);
            lblNueva.Size = new System.Drawing.Size(130, 23);
            lblNueva.Text = "Nueva contraseña";
            txtNueva.Location = new System.Drawing.Point(148, 80);
            txtNueva.Name = "txtNueva";
            txtNueva.PasswordChar = '*';
            txtNueva.Size = new System.Drawing.Size(220, 23);
            txtNueva.TabIndex = 1;
            lblRepetir.Location = new System.Drawing.Point(12, 117);
            lblRepetir.Size = new System.Drawing.Size(130, 23);
            lblRepetir.Text = "Repetir nueva";
            txtRepetir.Location = new System.Drawing.Point(148, 114);
            txtRepetir.Name = "txtRepetir";
            txtRepetir.PasswordChar = '*';
            txtRepetir.Size = new System.Drawing.Size(220, 23);
            txtRepetir.TabIndex = 2;
            btnGuardar.Location = new System.Drawing.Point(148, 154);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new System.Drawing.Size(105, 32);
            btnGuardar.TabIndex = 3;
            btnGuardar.Text = "Guardar";
            btnGuardar.Click += btnGuardar_Click;
            btnCancelar.Location = new System.Drawing.Point(263, 154);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(105, 32);
            btnCancelar.TabIndex = 4;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            CancelButton = btnCancelar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(380, 198);
            Controls.Add(lblUsuario);
            Controls.Add(lblActual);
            Controls.Add(txtActual);
            Controls.Add(lblNueva);
            Controls.Add(txtNueva);
            Controls.Add(lblRepetir);
            Controls.Add(txtRepetir);
            Controls.Add(btnGuardar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUsuarioCambiarPass";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cambiar Contraseña";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
