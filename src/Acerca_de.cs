using System;
using System.Reflection;
using System.Windows.Forms;

namespace Lanrevan
{
    /// <summary>
    /// The program's name, its version (the assembly's, as in the main window's title) and the
    /// licence in force.
    /// </summary>
    public partial class Acerca_de : Form
    {
        public Acerca_de()
        {
            InitializeComponent();
        }

        private void Acerca_de_Load(object sender, EventArgs e)
        {
            AssemblyName programa = Assembly.GetExecutingAssembly().GetName();
            lblNombre.Text = programa.Name;
            lblVersion.Text = "Versión " + programa.Version;
            lblLicencia.Text = "Licencia: " + frmLogin.itemParametros["Licencia"];
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
