using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmActualizar : Form
    {
        public frmActualizar(string urlZip)
        {
        }
    }
}
