using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The day summary of the register: shows the lines it is given, one per row.
    /// </summary>
    public partial class frmCajaInfo : Form
    {
        public frmCajaInfo(List<InfoCaja> lstInfoCaja)
        {
            InitializeComponent();
            dgvInfo.DataSource = lstInfoCaja;
        }

        private void frmCajaInfo_Load(object sender, EventArgs e)
        {
            dgvInfo.Columns["Tipo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvInfo.Columns["Informacion"].HeaderText = "Información";
            dgvInfo.Columns["Informacion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
