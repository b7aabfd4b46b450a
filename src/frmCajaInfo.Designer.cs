using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmCajaInfo
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgvInfo;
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
            dgvInfo = new DataGridView();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvInfo).BeginInit();
            SuspendLayout();
            dgvInfo.AllowUserToAddRows = false;
            dgvInfo.AllowUserToDeleteRows = false;
            dgvInfo.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvInfo.BorderStyle = BorderStyle.None;
            dgvInfo.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvInfo.Location = new System.Drawing.Point(12, 12);
            dgvInfo.Name = "dgvInfo";
            dgvInfo.ReadOnly = true;
            dgvInfo.RowHeadersVisible = false;
            dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvInfo.Size = new System.Drawing.Size(456, 420);
            dgvInfo.TabIndex = 0;
            btnCerrar.Location = new System.Drawing.Point(360, 442);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(108, 35);
            btnCerrar.TabIndex = 1;
            btnCerrar.Text = "Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnCerrar;
            ClientSize = new System.Drawing.Size(480, 488);
            Controls.Add(dgvInfo);
            Controls.Add(btnCerrar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmCajaInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Información del Día";
            Load += frmCajaInfo_Load;
            ((System.ComponentModel.ISupportInitialize)dgvInfo).EndInit();
            ResumeLayout(false);
        }
    }
}
