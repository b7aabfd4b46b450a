using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmInputBox
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMensaje;
        internal TextBox txtRespuesta;
        internal Button btnAceptar;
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
            lblMensaje = new Label();
            txtRespuesta = new TextBox();
            btnAceptar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblMensaje.Location = new System.Drawing.Point(12, 12);
            lblMensaje.Size = new System.Drawing.Size(356, 40);
            txtRespuesta.Location = new System.Drawing.Point(12, 58);
            txtRespuesta.Name = "txtRespuesta";
            txtRespuesta.Size = new System.Drawing.Size(356, 23);
            txtRespuesta.TabIndex = 0;
            txtRespuesta.KeyPress += txtRespuesta_KeyPress;
            btnAceptar.Location = new System.Drawing.Point(152, 94);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new System.Drawing.Size(105, 32);
            btnAceptar.TabIndex = 1;
            btnAceptar.Text = "Aceptar";
            btnAceptar.Click += btnAceptar_Click;
            btnCancelar.Location = new System.Drawing.Point(263, 94);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(105, 32);
            btnCancelar.TabIndex = 2;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Click += btnCancelar_Click;
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(380, 138);
            Controls.Add(lblMensaje);
            Controls.Add(txtRespuesta);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmInputBox";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
