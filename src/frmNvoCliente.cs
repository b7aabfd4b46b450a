using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmNvoCliente : Form
    {
        public frmNvoCliente()
        {
        }

        public frmNvoCliente(Clientes itemCliente)
        {
        }
    }
}
