using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Lanrevan
{
    public class frmMessageBox:Form
    {
        #region Encabezado
        internal System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtMensaje;
        private System.Windows.Forms.Label txtTitulo;
        internal System.Windows.Forms.Button btnNo;
        internal System.Windows.Forms.Button btnCancelar;
        internal System.Windows.Forms.Button btnSi;
        private System.ComponentModel.IContainer components = null;

        public frmMessageBox(string Titulo, string Mensaje, string Tipo)
            {
                InitializeComponent();
                txtTitulo.Text = Titulo;
                txtMensaje.Text = Mensaje;
                if (Tipo == "Error")
                {
                    this.BackColor = System.Drawing.Color.Maroon;
                    txtTitulo.BackColor = this.BackColor;
                    txtMensaje.BackColor = this.BackColor;
                    btnOk.Visible = true;
                    btnSi.Visible = false;
                    btnNo.Visible = false;
                    btnCancelar.Visible = false;
                    btnOk.Select();
                    
                }
                else if (Tipo == "Info")
                {
                    this.BackColor = System.Drawing.Color.OliveDrab;
                    txtTitulo.BackColor = this.BackColor;
                    txtMensaje.BackColor = this.BackColor;
                    btnOk.Visible = true;
                    btnSi.Visible = false;
                    btnNo.Visible = false;
                    btnCancelar.Visible = false;
                    btnOk.Select();
                }
                else if (Tipo == "Pregunta")
                {
                    this.BackColor = System.Drawing.Color.DarkGoldenrod;
                    txtTitulo.BackColor = this.BackColor;
                    txtMensaje.BackColor = this.BackColor;
                    btnOk.Visible = false;
                    btnSi.Visible = true;
                    btnNo.Visible = true;
                    btnCancelar.Visible = true;
                    btnCancelar.Select();
                }
            }

            private void btnOk_Click(object sender, EventArgs e)
            {
                Close();
            }

            private void btnSi_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.Yes;
                Close();
            }

            private void btnNo_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.No;
                Close();
            }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
        }
        //Form overrides dispose to clean up the component list.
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
            btnOk = new System.Windows.Forms.Button();
            txtMensaje = new System.Windows.Forms.TextBox();
            txtTitulo = new System.Windows.Forms.Label();
            btnNo = new System.Windows.Forms.Button();
            btnCancelar = new System.Windows.Forms.Button();
            btnSi = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.Location = new System.Drawing.Point(481, 200);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(108, 35);
            btnOk.TabIndex = 0;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // txtMensaje
            // 
            txtMensaje.BackColor = System.Drawing.Color.DarkGoldenrod;
            txtMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMensaje.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtMensaje.ForeColor = System.Drawing.Color.White;
            txtMensaje.Location = new System.Drawing.Point(12, 83);
            txtMensaje.Multiline = true;
            txtMensaje.Name = "txtMensaje";
            txtMensaje.ReadOnly = true;
            txtMensaje.Size = new System.Drawing.Size(577, 98);
            txtMensaje.TabIndex = 25;
            txtMensaje.TabStop = false;
            txtMensaje.Text = "Mensaje de Prueba";
            txtMensaje.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTitulo
            // 
            txtTitulo.BackColor = System.Drawing.Color.DarkGoldenrod;
            txtTitulo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTitulo.ForeColor = System.Drawing.Color.White;
            txtTitulo.Location = new System.Drawing.Point(12, 2);
            txtTitulo.Name = "txtTitulo";
            txtTitulo.Size = new System.Drawing.Size(583, 32);
            txtTitulo.TabIndex = 27;
            txtTitulo.Text = "Título";
            txtTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNo
            // 
            btnNo.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnNo.FlatAppearance.BorderSize = 0;
            btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnNo.ForeColor = System.Drawing.Color.White;
            btnNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNo.Location = new System.Drawing.Point(368, 200);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(108, 35);
            btnNo.TabIndex = 28;
            btnNo.Text = "No";
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Visible = false;
            btnNo.Click += btnNo_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancelar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancelar.ForeColor = System.Drawing.Color.White;
            btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancelar.Location = new System.Drawing.Point(482, 200);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(104, 35);
            btnCancelar.TabIndex = 29;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Visible = false;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // btnSi
            // 
            btnSi.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            btnSi.FlatAppearance.BorderSize = 0;
            btnSi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSi.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSi.ForeColor = System.Drawing.Color.White;
            btnSi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSi.Location = new System.Drawing.Point(254, 200);
            btnSi.Name = "btnSi";
            btnSi.Size = new System.Drawing.Size(108, 35);
            btnSi.TabIndex = 30;
            btnSi.Text = "Si";
            btnSi.UseVisualStyleBackColor = false;
            btnSi.Visible = false;
            btnSi.Click += btnSi_Click;
            // 
            // frmMessageBox
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DarkGoldenrod;
            ClientSize = new System.Drawing.Size(607, 256);
            Controls.Add(btnSi);
            Controls.Add(btnNo);
            Controls.Add(btnCancelar);
            Controls.Add(txtTitulo);
            Controls.Add(btnOk);
            Controls.Add(txtMensaje);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmMessageBox";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "MessageBox";
            TopMost = true;
            Load += frmMessageBox_Load;
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion







    }
}
