using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Logs in through frmLogin, as a user does, and keeps the main window that opens.
    /// </summary>
    public static class Sesion
    {
        public static frmInicio Inicio;

        public static async Task<frmInicio> Ingresar(string usuario = "admin", string password = "admin", bool paralelo = false)
        {
            var anteriores = Application.OpenForms.OfType<frmInicio>().ToList();
            int mensajes = UI.Mensajes.Count;
            var login = new frmLogin();
            login.Show();
            login.txtUsuario.Text = usuario;
            login.txtPassword.Text = password;
            login.chkParalelo.Checked = paralelo;
            login.btnIngresar.PerformClick();
            await UI.Esperar(() => Application.OpenForms.OfType<frmInicio>().Any(f => !anteriores.Contains(f) && f.Visible) || UI.Mensajes.Count > mensajes);
            Inicio = Application.OpenForms.OfType<frmInicio>().FirstOrDefault(f => !anteriores.Contains(f));
            if (Inicio == null)
                login.Dispose();
            foreach (var anterior in anteriores)
                anterior.Hide();
            return Inicio;
        }

        /// <summary>
        /// The administrator's session in the remote mode, opened once for the tests that need it.
        /// </summary>
        public static async Task Iniciar()
        {
            if (Inicio == null || !Inicio.Visible || frmLogin.Paralelo || frmLogin.itemUsuario.Usuario != "admin")
                await Ingresar();
        }
    }
}
