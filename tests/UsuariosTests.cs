/*
 * Checks user and profile administration through the menus. It creates a restricted profile and a
 * user on it, then logs in as that user to see the refusals and the limited sale screen. It also
 * covers changing one's own password, changing another user's profile and password, deleting
 * users, and refusing duplicate names and mismatched passwords. Names get a suffix from the clock
 * so reruns against the same database do not collide, and Usuario reads a user row back to confirm
 * what the forms stored. Denegar and NuevaVenta are the shared checks for a restricted session.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    public class UsuariosTests
    {
        /// <summary>
        /// Exact text the tests expect when a menu option is refused to the current profile.
        /// </summary>
        private const string Denegado = "Perfil Usuario: No tiene acceso con su perfil de usuario a esta función";

        /// <summary>
        /// The tick count minus its first eight digits, used to keep profile and user names unique
        /// between runs; two calls can differ, so J44 takes one suffix and reuses it.
        /// </summary>
        private static string Sufijo() => DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>
        /// The tests expect null here once a user has been deleted.
        /// </summary>
        private static Task<Usuarios> Usuario(string usuario) =>
            ApiDB.QueryFirstOrDefaultAsync<Usuarios>("Select * from \"Usuarios\" where \"Usuario\" = @Usuario", new { Usuario = usuario });

        private static async Task Denegar(string menu)
        {
            // Counting first lets the wait notice a new refusal even when the same text was
            // already recorded by an earlier call.
            int antes = UI.Mensajes.Count;
            UI.Menu(menu);
            await UI.Esperar(() => UI.Mensajes.Count > antes);
            Assert.Equal(Denegado, UI.Mensajes.Last());
        }

        /// <summary>
        /// Nueva Venta for the user logged in: never the cost list nor a price change (clicking a line's price
        /// opens no input box); the wholesale list and the current account as the profile says.
        /// </summary>
        private static async Task NuevaVenta(bool mayoristaYCuenta)
        {
            var p = await VentasTests.NuevoProducto(100, 5);
            var frm = await VentasTests.AbrirVenta(false);
            // The cost list is disabled for every restricted profile, while the wholesale list and
            // the current account follow the flag.
            Assert.Equal((false, mayoristaYCuenta, mayoristaYCuenta), (frm.rbCosto.Enabled, frm.rbMayorista.Enabled, frm.btnCuentaCorriente.Enabled));
            await VentasTests.Escanear(frm, p);
            // An answer is queued before the price column is clicked. An input box would consume
            // it and set the price to 1, so a count still at 1 and an original price still at 100
            // show that no box appeared.
            UI.Entradas.Enqueue("1");
            await VentasTests.Clic(frm.dgvItems, 0, 3);
            Assert.Equal((1, 100.0), (UI.Entradas.Count, VentasTests.Linea(frm, p).ImpOrig));
            // The unused answer is dropped so that it cannot feed a later prompt.
            UI.Entradas.Clear();
            frm.Close();
        }

        [Fact]
        public void J45_J42_PerfilRestringidoYNuevoUsuarioVenLasDenegaciones()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // Separate Sufijo calls; the profile named perfil + "n" below is created with
                // every permission off.
                string perfil = "Cajero" + Sufijo(), usuario = "caj" + Sufijo();

                UI.Menu("configurarPerfilesToolStripMenuItem");
                var perfiles = await UI.Formulario<frmUsuariosPerfiles>();
                await UI.Esperar(() => perfiles.dgvPerfiles.Rows.Count > 0);
                perfiles.txtPerfil.Text = perfil;
                perfiles.btnNuevo.PerformClick();
                Func<DataGridViewRow> buscar = () => perfiles.dgvPerfiles.Rows.Cast<DataGridViewRow>().SingleOrDefault(f => (string)f.Cells["colPerfil"].Value == perfil);
                await UI.Esperar(() => buscar() != null);
                var fila = buscar();
                // A newly created profile starts with product editing off.
                Assert.Equal(false, fila.Cells["ModificarProductos"].Value);
                fila.Cells["CuentaCorriente"].Value = true;
                fila.Cells["ListaMayorista"].Value = true;
                perfiles.btnGuardar.PerformClick();
                // Saving is over once the button is enabled again.
                await UI.Esperar(() => perfiles.btnGuardar.Enabled);
                perfiles.txtPerfil.Text = perfil + "n";
                perfiles.btnNuevo.PerformClick();
                // The cleared text box is the sign that the second profile was created.
                await UI.Esperar(() => perfiles.txtPerfil.Text == "");
                perfiles.btnCerrar.PerformClick();
                var guardado = await ApiDB.QueryFirstOrDefaultAsync<Perfiles>("Select * from \"Perfiles\" where \"Perfil\" = @Perfil", new { Perfil = perfil });
                // Values are compared by position after the first two properties, so the two SI
                // entries are the permissions switched on above; adding or reordering properties
                // of Perfiles changes this expected array.
                Assert.Equal(new[] { "NO", "NO", "NO", "NO", "NO", "SI", "NO", "NO", "SI" }, typeof(Perfiles).GetProperties().Skip(2).Select(p => (string)p.GetValue(guardado)));

                UI.Menu("nuevoUsuarioToolStripMenuItem");
                var nuevo = await UI.Formulario<frmNvoUsuario>();
                // Waits until the combo has loaded the new profile before selecting it.
                await UI.Esperar(() => nuevo.cbPerfil.Items.Contains(perfil));
                nuevo.txtUsuario.Text = usuario;
                nuevo.txtPassword.Text = "clave1";
                nuevo.txtRepetir.Text = "clave1";
                nuevo.cbPerfil.SelectedItem = perfil;
                nuevo.btnGuardar.PerformClick();
                await UI.Esperar(() => !nuevo.Visible);
                Assert.Contains("Nuevo Usuario: Usuario creado", UI.Mensajes);
                Assert.Equal(perfil, (await Usuario(usuario)).Perfil);

                // Ingresar gives non-null on a successful login; J43 expects null for a wrong
                // password.
                Assert.NotNull(await Sesion.Ingresar(usuario, "clave1"));
                // Each restricted menu must answer with the refusal text.
                await Denegar("nuevoUsuarioToolStripMenuItem");
                await Denegar("administrarUsuariosToolStripMenuItem");
                await Denegar("configurarPerfilesToolStripMenuItem");
                await Denegar("modificarProductoToolStripMenuItem");
                await NuevaVenta(true);

                // A profile with every permission off.
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = usuario + "n", Password = "clave1", Perfil = perfil + "n" });
                Assert.NotNull(await Sesion.Ingresar(usuario + "n", "clave1"));
                await NuevaVenta(false);
                await Sesion.Ingresar();
            });
        }

        [Fact]
        public void J43_CambiarContraseñaYEntrarConLaNueva()
        {
            UI.Ejecutar(async () =>
            {
                string usuario = "pass" + Sufijo();
                // Created directly with a known password and then logged in, so the form works on
                // this user.
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = usuario, Password = "vieja", Perfil = "Administrador" });
                Assert.NotNull(await Sesion.Ingresar(usuario, "vieja"));

                UI.Menu("cambiarContraseñaToolStripMenuItem");
                var frm = await UI.Formulario<frmUsuarioCambiarPass>();
                // The form names the logged-in user.
                Assert.Equal("Usuario: " + usuario, frm.lblUsuario.Text);
                frm.txtActual.Text = "otra";
                frm.txtNueva.Text = "nueva";
                frm.txtRepetir.Text = "nueva";
                frm.btnGuardar.PerformClick();
                // A wrong current password goes through an awaited check, and the button coming
                // back enabled marks its end.
                await UI.Esperar(() => frm.btnGuardar.Enabled);
                Assert.Contains("Cambiar Contraseña: La contraseña actual es incorrecta", UI.Mensajes);
                frm.txtActual.Text = "vieja";
                frm.txtRepetir.Text = "nuev";
                frm.btnGuardar.PerformClick();
                // Asserted with no wait, so the mismatch must be caught within the click itself.
                Assert.Contains("Cambiar Contraseña: La nueva contraseña está vacía o no coincide", UI.Mensajes);
                frm.txtRepetir.Text = "nueva";
                frm.btnGuardar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
                Assert.Contains("Cambiar Contraseña: Contraseña modificada", UI.Mensajes);

                // The old password must now fail and the new one must succeed.
                Assert.Null(await Sesion.Ingresar(usuario, "vieja"));
                Assert.NotNull(await Sesion.Ingresar(usuario, "nueva"));
                await Sesion.Ingresar();
            });
        }

        [Fact]
        public void J44_AdministrarUsuariosCambiaPerfilYClaveYElimina()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                // One suffix shared by both users and the profile.
                string s = Sufijo(), uno = "adm1" + s, dos = "adm2" + s, perfil = "Vendedor" + s;
                await ApiDB.InsertAsync("Perfiles", new Perfiles { Perfil = perfil, ModificarProductos = "NO" });
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = uno, Password = "a", Perfil = "Administrador" });
                await ApiDB.InsertAsync("Usuarios", new Usuarios { Usuario = dos, Password = "b", Perfil = "Administrador" });

                UI.Menu("administrarUsuariosToolStripMenuItem");
                var frm = await UI.Formulario<frmUsuariosADM>();
                Func<string, DataGridViewRow> fila = u => frm.dgvUsuarios.Rows.Cast<DataGridViewRow>().SingleOrDefault(f => ((Usuarios)f.DataBoundItem).Usuario == u);
                await UI.Esperar(() => fila(uno) != null);
                // The grid keeps the password column hidden.
                Assert.False(frm.dgvUsuarios.Columns["Password"].Visible);

                // Selecting a row loads that user's profile into the combo.
                frm.dgvUsuarios.CurrentCell = fila(uno).Cells["Usuario"];
                Assert.Equal("Administrador", frm.cbPerfil.SelectedItem);
                frm.cbPerfil.SelectedItem = perfil;
                frm.btnPerfil.PerformClick();
                await UI.Esperar(() => UI.Mensajes.Contains("Administrar Usuarios: Perfil de " + uno + " modificado"));
                frm.dgvUsuarios.CurrentCell = fila(uno).Cells["Usuario"];
                frm.txtPassword.Text = "nueva";
                frm.txtRepetir.Text = "nueva";
                frm.btnPassword.PerformClick();
                await UI.Esperar(() => UI.Mensajes.Contains("Administrar Usuarios: Contraseña de " + uno + " modificada"));
                var guardado = await Usuario(uno);
                Assert.Equal(perfil, guardado.Perfil);
                // The table holds the new password exactly as typed.
                Assert.Equal("nueva", guardado.Password);

                // Deleting admin, the user the session started with, is refused.
                frm.dgvUsuarios.CurrentCell = fila("admin").Cells["Usuario"];
                frm.btnEliminar.PerformClick();
                Assert.Contains("Administrar Usuarios: No puede eliminar el usuario con el que ingresó", UI.Mensajes);

                frm.dgvUsuarios.CurrentCell = fila(dos).Cells["Usuario"];
                // Yes is queued for the confirmation before the click.
                UI.Preguntas.Enqueue(DialogResult.Yes);
                UI.Publicar(() => frm.btnEliminar.PerformClick());
                await UI.Esperar(() => fila(dos) == null);
                Assert.Null(await Usuario(dos));
                // The refused deletion left admin in the grid.
                Assert.NotNull(fila("admin"));
                frm.btnCerrar.PerformClick();
            });
        }

        [Fact]
        public void NvoUsuarioYPerfilesRechazanNombresRepetidosYClavesDistintas()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                UI.Menu("nuevoUsuarioToolStripMenuItem");
                var nuevo = await UI.Formulario<frmNvoUsuario>();
                await UI.Esperar(() => nuevo.cbPerfil.Items.Count > 0);
                // admin already exists, so the same form reaches both the password mismatch and
                // the duplicate name.
                nuevo.txtUsuario.Text = "admin";
                nuevo.txtPassword.Text = "x";
                nuevo.txtRepetir.Text = "y";
                nuevo.cbPerfil.SelectedItem = "Administrador";
                nuevo.btnGuardar.PerformClick();
                // Passwords are compared before any lookup, and this assertion needs no wait.
                Assert.Contains("Nuevo Usuario: Las contraseñas no coinciden", UI.Mensajes);
                nuevo.txtRepetir.Text = "x";
                nuevo.btnGuardar.PerformClick();
                await UI.Esperar(() => nuevo.btnGuardar.Enabled);
                Assert.Contains("Nuevo Usuario: El usuario admin ya existe", UI.Mensajes);
                // After the duplicate the form stays open, so the name can be corrected.
                Assert.True(nuevo.Visible);
                nuevo.btnCancelar.PerformClick();
                // Still exactly one admin row.
                Assert.Single(await ApiDB.QueryAsync<Usuarios>("Select * from \"Usuarios\" where \"Usuario\" = 'admin'"));

                UI.Menu("configurarPerfilesToolStripMenuItem");
                var perfiles = await UI.Formulario<frmUsuariosPerfiles>();
                await UI.Esperar(() => perfiles.dgvPerfiles.Rows.Count > 0);
                int filas = perfiles.dgvPerfiles.Rows.Count;
                perfiles.txtPerfil.Text = "Administrador";
                perfiles.btnNuevo.PerformClick();
                await UI.Esperar(() => UI.Mensajes.Contains("Perfiles: El perfil Administrador ya existe"));
                // The row count is unchanged, so the duplicate profile was not added.
                Assert.Equal(filas, perfiles.dgvPerfiles.Rows.Count);
                perfiles.btnCerrar.PerformClick();
            });
        }
    }
}
