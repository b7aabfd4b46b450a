using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmClientes : Form
    {
        public static Clientes itemCliente;

        public frmClientes(bool seleccion, string modo)
        {
        }
    }
}
