using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmProveedores : Form
    {
        public static Proveedores itemProveedor;

        public frmProveedores()
        {
        }
    }
}
