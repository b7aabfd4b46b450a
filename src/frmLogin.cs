using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using Lanrevan.Models;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    /// <summary>
    /// The login screen. It holds the logged-in user, the user's profile and the parameters
    /// that the rest of the program reads.
    /// </summary>
    public partial class frmLogin : Form
    {
        public static Dictionary<string, string> itemParametros = new Dictionary<string, string>();
        public static ParametrosFiscales itemParametrosFiscales = new ParametrosFiscales();
        public static ParametrosVenta itemParametrosVenta = new ParametrosVenta();
        public static Usuarios itemUsuario;
        public static Perfiles itemPerfil;
        /// <summary>
        /// "Facturación Local": the fiscal identity and the AFIP credentials come from Datos.db.
        /// </summary>
        public static bool Paralelo;

        public frmLogin()
        {
            InitializeComponent();
        }

        private async void btnIngresar_Click(object sender, EventArgs e)
        {
            btnIngresar.Enabled = false;
            try
            {
                Usuarios busUsuario = await ApiDB.QueryFirstOrDefaultAsync<Usuarios>("Select * from \"Usuarios\" where \"Usuario\" = @Usuario", new { Usuario = txtUsuario.Text });
                if (busUsuario == null || busUsuario.Password != txtPassword.Text)
                {
                    new frmMessageBox("Ingreso", "Usuario o contraseña incorrectos", "Error").ShowDialog();
                    txtPassword.Text = "";
                    txtPassword.Select();
                    return;
                }
                itemUsuario = busUsuario;
                itemPerfil = await ApiDB.QueryFirstOrDefaultAsync<Perfiles>("Select * from \"Perfiles\" where \"Perfil\" = @Perfil", new { Perfil = busUsuario.Perfil });
                Paralelo = chkParalelo.Checked;
                await CargarParametros();

                this.Hide();
                new frmInicio().Show();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al ingresar: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                btnIngresar.Enabled = true;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btnIngresar.PerformClick();
            }
        }

        /// <summary>
        /// Reads both Parametros tables, as frmParametros stores them: the fiscal identity from
        /// the local table in parallel mode and from the remote one otherwise; printer, point of
        /// sale, invoice type and manual invoice always from the local table; the rest remote.
        /// </summary>
        public static async Task CargarParametros()
        {
            var lstParametros = await ApiDB.QueryAsync<Parametros>("Select * from \"Parametros\"");
            Dictionary<string, string> remoto = lstParametros.ToDictionary(x => x.Nombre, x => x.Parametro);
            Dictionary<string, string> local = FuncionesLocal.Conn.Query<Parametros>("Select * from \"Parametros\"").ToDictionary(x => x.Nombre, x => x.Parametro);
            Dictionary<string, string> fiscal = Paralelo ? local : remoto;

            itemParametros = remoto;
            itemParametrosFiscales = new ParametrosFiscales
            {
                TipoRegimen = fiscal["TipoRegimen"],
                Cuit = fiscal["Cuit"],
                IIBB = fiscal["IIBB"],
                InicioActividad = fiscal["InicioActividad"],
                NombreFantasia = fiscal["NombreFantasia"],
                Nombre = fiscal["Nombre"],
                Direccion = fiscal["Direccion"],
                Localidad = fiscal["Localidad"],
                Impresora = local["Impresora"],
                PuntoVenta = local["PuntoVenta"],
                FacturaManual = local["FacturaManual"],
                TipoFactura = local["TipoFactura"],
            };
            itemParametrosVenta = new ParametrosVenta
            {
                FiscalDefault = remoto["FiscalDefault"],
                VenderSinStock = remoto["VenderSinStock"],
                LeyendaIIBB = remoto["LeyendaIIBB"],
                LeyendaIIBBtexto = remoto["LeyendaIIBBtexto"],
                Leyenda147Caba = remoto["Leyenda147Caba"],
            };
        }

        /// <summary>
        /// Opens a new instance of the form as a dialog.
        /// </summary>
        public static void MostrarFormulario<T>() where T : Form, new()
        {
            using (T frm = new T())
            {
                frm.ShowDialog();
            }
        }
    }
}
