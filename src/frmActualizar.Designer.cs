using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmActualizar
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblEstado;
        internal ProgressBar pbDescarga;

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
            lblEstado = new Label();
            pbDescarga = new ProgressBar();
            SuspendLayout();
            lblEstado.ForeColor = System.Drawing.Color.White;
            lblEstado.Location = new System.Drawing.Point(12, 16);
            lblEstado.Name = "lblEstado";
            lblEstado.Size = new System.Drawing.Size(376, 24);
            lblEstado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            pbDescarga.Location = new System.Drawing.Point(12, 48);
            pbDescarga.Name = "pbDescarga";
            pbDescarga.Size = new System.Drawing.Size(376, 24);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            ClientSize = new System.Drawing.Size(400, 90);
            ControlBox = false;
            Controls.Add(lblEstado);
            Controls.Add(pbDescarga);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "frmActualizar";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Actualizar Sistema";
            Shown += frmActualizar_Shown;
            ResumeLayout(false);
        }
    }
}
