using System;
using System.Windows.Forms;

namespace Lanrevan
{
    /// <summary>
    /// Asks for one value. Respuesta holds the text typed, or null when the box is cancelled.
    /// With soloNumeros only digits and the decimal comma can be typed.
    /// </summary>
    public partial class frmInputBox : Form
    {
        public static string Respuesta;
        private readonly bool soloNumeros;

        public frmInputBox(string titulo, string mensaje, bool soloNumeros)
        {
            InitializeComponent();
            Respuesta = null;
            this.soloNumeros = soloNumeros;
            Text = titulo;
            lblMensaje.Text = mensaje;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Respuesta = txtRespuesta.Text;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Respuesta = null;
            Close();
        }

        private void txtRespuesta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (soloNumeros && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',')
                e.Handled = true;
        }
    }
}
