using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class Acerca_de : Form
    {
        public Acerca_de()
        {
        }
    }
}
