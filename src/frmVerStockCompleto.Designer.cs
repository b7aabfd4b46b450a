using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmVerStockCompleto
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgvStock;
        internal DataGridView dgvInfo;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dgvStock = new DataGridView();
            dgvInfo = new DataGridView();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvStock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvInfo).BeginInit();
            SuspendLayout();
            dgvStock.AllowUserToAddRows = false;
            dgvStock.AllowUserToDeleteRows = false;
            dgvStock.BackgroundColor = Color.WhiteSmoke;
            dgvStock.BorderStyle = BorderStyle.None;
            dgvStock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvStock.Location = new Point(12, 12);
            dgvStock.MultiSelect = false;
            dgvStock.Name = "dgvStock";
            dgvStock.ReadOnly = true;
            dgvStock.RowHeadersVisible = false;
            dgvStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStock.Size = new Size(660, 416);
            dgvStock.TabIndex = 0;
            dgvInfo.AllowUserToAddRows = false;
            dgvInfo.AllowUserToDeleteRows = false;
            dgvInfo.BackgroundColor = Color.WhiteSmoke;
            dgvInfo.BorderStyle = BorderStyle.None;
            dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvInfo.Location = new Point(682, 12);
            dgvInfo.MultiSelect = false;
            dgvInfo.Name = "dgvInfo";
            dgvInfo.ReadOnly = true;
            dgvInfo.RowHeadersVisible = false;
            dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvInfo.Size = new Size(306, 416);
            dgvInfo.TabIndex = 1;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(884, 438);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            btnCerrar.TabIndex = 2;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(1000, 490);
            Controls.Add(dgvStock);
            Controls.Add(dgvInfo);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmVerStockCompleto";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ver Stock Completo";
            Load += frmVerStockCompleto_Load;
            ((System.ComponentModel.ISupportInitialize)dgvStock).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvInfo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
