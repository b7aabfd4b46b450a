using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmBuscarVentasItem : Form
    {
        public frmBuscarVentasItem(int idVenta, bool anular)
        {
        }
    }
}
