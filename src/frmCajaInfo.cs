using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmCajaInfo : Form
    {
        public frmCajaInfo(List<InfoCaja> lstInfoCaja)
        {
        }
    }
}
