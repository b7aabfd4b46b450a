/*
 * Checks sign-in and the main window. A wrong password is refused with a message. A correct one
 * opens the main window, whose status bar shows the user, the licence and the version, and whose
 * label shows the stored dollar rate. The fiscal parameters held statically in
 * frmLogin.itemParametrosFiscales change with each sign-in, depending on whether the local
 * (paralelo) billing parameters were asked for.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Lanrevan.Tests
{
    public class InicioTests
    {
        [Fact]
        public void J1_IngresoRechazaClaveIncorrectaYAbreLaVentanaPrincipal()
        {
            UI.Ejecutar(async () =>
            {
                // A refused sign-in returns null instead of a main window.
                Assert.Null(await Sesion.Ingresar("admin", "otra"));
                Assert.Contains("Ingreso: Usuario o contraseña incorrectos", UI.Mensajes);

                var inicio = await Sesion.Ingresar();
                Assert.Equal("Usuario: admin", UI.Campo<ToolStripStatusLabel>(inicio, "tssUsuario").Text);
                Assert.Equal("Licencia: Demo", UI.Campo<ToolStripStatusLabel>(inicio, "tssLicencia").Text);
                Assert.EndsWith("Versión 1.0.0.0", inicio.Text);
                Assert.Equal("Mi Comercio", frmLogin.itemParametrosFiscales.NombreFantasia);
            });
        }

        [Fact]
        public void J1_FacturacionLocalTomaLosParametrosFiscalesLocales()
        {
            UI.Ejecutar(async () =>
            {
                var inicio = await Sesion.Ingresar(paralelo: true);
                Assert.Equal(System.Drawing.Color.LightSkyBlue, UI.Campo<StatusStrip>(inicio, "BarraInformacion").BackColor);
                Assert.Equal("Licencia: Demo - Parametros Facturación Local", UI.Campo<ToolStripStatusLabel>(inicio, "tssLicencia").Text);
                Assert.Equal("Mi Comercio Local", frmLogin.itemParametrosFiscales.NombreFantasia);
                // Signing in again without paralelo loads the regular parameters once more,
                // replacing the static item.
                await Sesion.Ingresar();
                Assert.Equal("Mi Comercio", frmLogin.itemParametrosFiscales.NombreFantasia);
            });
        }

        [Fact]
        public void J2_LaVentanaPrincipalMuestraElDolarGuardado()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                Assert.True(Sesion.Inicio.lblDolar.Visible);
                Assert.Equal("Dolar: Compra $ 1000,00 - Venta $ 1050,00", Sesion.Inicio.lblDolar.Text);
                // The static sale price takes the same 1050 the label shows.
                Assert.Equal(1050, frmInicio.dblPrecioDolarVenta);
            });
        }
    }
}
