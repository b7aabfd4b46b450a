using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmBuscarMovimientosDepositos : Form
    {
        public frmBuscarMovimientosDepositos()
        {
        }
    }
}
