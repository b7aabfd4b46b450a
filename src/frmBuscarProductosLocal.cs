using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmBuscarProductosLocal : Form
    {
        public frmBuscarProductosLocal()
        {
        }
    }
}
