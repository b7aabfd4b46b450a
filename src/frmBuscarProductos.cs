using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmBuscarProductos : Form
    {
        public static Productos ItemProductos;

        public frmBuscarProductos(string busqueda)
        {
        }
    }
}
