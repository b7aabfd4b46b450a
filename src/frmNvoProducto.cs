using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmNvoProducto : Form
    {
        public frmNvoProducto()
        {
        }

        public frmNvoProducto(Productos itemProducto)
        {
        }
    }
}
