using System.Windows.Forms;

namespace Lanrevan
{
    partial class Acerca_de
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblNombre;
        internal Label lblVersion;
        internal Label lblLicencia;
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
            lblNombre = new Label();
            lblVersion = new Label();
            lblLicencia = new Label();
            btnCerrar = new Button();
            SuspendLayout();
            lblNombre.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            lblNombre.ForeColor = System.Drawing.Color.White;
            lblNombre.Location = new System.Drawing.Point(12, 16);
            lblNombre.Name = "lblNombre";
            lblNombre.Size = new System.Drawing.Size(336, 36);
            lblNombre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblVersion.ForeColor = System.Drawing.Color.White;
            lblVersion.Location = new System.Drawing.Point(12, 60);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(336, 24);
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblLicencia.ForeColor = System.Drawing.Color.White;
            lblLicencia.Location = new System.Drawing.Point(12, 88);
            lblLicencia.Name = "lblLicencia";
            lblLicencia.Size = new System.Drawing.Size(336, 24);
            lblLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnCerrar.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.ForeColor = System.Drawing.Color.White;
            btnCerrar.Location = new System.Drawing.Point(126, 126);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(108, 35);
            btnCerrar.TabIndex = 0;
            btnCerrar.Text = "Cerrar";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            AcceptButton = btnCerrar;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(360, 176);
            Controls.Add(lblNombre);
            Controls.Add(lblVersion);
            Controls.Add(lblLicencia);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Acerca_de";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Acerca de";
            Load += Acerca_de_Load;
            ResumeLayout(false);
        }
    }
}
