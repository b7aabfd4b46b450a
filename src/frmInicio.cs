using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Reflection;
using Dapper;
using Lanrevan.ModelsDB;
using ExcelDataReader;
using Newtonsoft.Json;

namespace Lanrevan
{
    public partial class frmInicio : Form
    {
        /// <summary>
        /// These hold the last rates parsed successfully and can be read from other forms. They
        /// stay 0 until the first successful parse.
        /// </summary>
        public static double dblPrecioDolarCompra;
        public static double dblPrecioDolarVenta;
        public frmInicio()
        {
            InitializeComponent();         
        }

        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

              

        private void Inicio_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This form is the main window, and closing it ends the application, including any
            // forms opened with Show.
            Application.Exit();
        }

        private void nuevaVentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVentas frm = new frmVentas();
            frm.Show();
        }

        private void buscarVentasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmBuscarVentas>();
        }      

        private void nuevoClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmNvoCliente>();
        }      

        private void tipoClientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmTipoClientes>();
        }

        private void cajaDiariaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmCajaDiaria>();
        }

        private void frmInicio_Load(object sender, EventArgs e)
        {
            tssUsuario.Text = "Usuario: " + frmLogin.itemUsuario.Usuario;
            tssLicencia.Text = "Licencia: " + frmLogin.itemParametros["Licencia"];                 
            // This replaces the fixed title set in the designer with the assembly version, which
            // has four parts, for example 1.4.0.0.
            this.Text = "Dratezo - Versión " + AssemblyVersion;
            
            ConfiguracionDolar();

            // Parallel mode is marked by a blue status bar and a suffix on the licence text. This
            // runs after the licence text is set above, so the suffix is appended to it.
            if (frmLogin.Paralelo == true)
            {
                BarraInformacion.BackColor = System.Drawing.Color.LightSkyBlue;
                tssLicencia.Text = "Licencia: " + frmLogin.itemParametros["Licencia"] + " - Parametros Facturación Local";
            }
       
        }

        public void ConfiguracionDolar()
        {
            // The comparison is exact and case-sensitive. Only "SI" shows the label, and "si"
            // hides it.
            if (frmLogin.itemParametros["MostrarDolar"] == "SI")
            {
                lblDolar.Visible = true;
            }
            else
            {
                lblDolar.Visible = false;
            }
            // Each call with "SI" starts its own endless refresh loop. Any other value makes a
            // single read of the stored rates on the UI thread.
            if (frmLogin.itemParametros["ActualizacionDolar"] == "SI")
            {
                // Task.Run para lanzar sin bloquear
                Task.Run(() => ActDolar());
            }
            else
            {
                ActualizarPrecioDolar();
            }
        }



        /// <summary>
        /// Both rates must parse before either static field is written. If one value fails, the
        /// fields keep their earlier values, while the label shows 0.00 for both. double.Parse uses
        /// the current culture, so the stored text must use that culture's decimal separator.
        /// </summary>
        public void ActualizarPrecioDolar()
        {
            double dblCompra = 0;
            double dblVenta = 0;
            try
            {
                dblCompra = double.Parse(frmLogin.itemParametros["DolarCompra"]);
                dblVenta = double.Parse(frmLogin.itemParametros["DolarVenta"]);

                dblPrecioDolarCompra = dblCompra;
                dblPrecioDolarVenta = dblVenta;
            }
            catch (Exception) { }

            // F2 rounds to two decimals using the current culture. For example, 1250.456 shows as
            // 1250.46, or as 1250,46 where a comma is the decimal separator.
            lblDolar.Text = "Dolar: Compra $ " + dblCompra.ToString("F2") + " - Venta $ " + dblVenta.ToString("F2");
        }

        private void nuevoProductoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmNvoProducto>();
        }

        private void modificarProductoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Access is decided by the user's profile before the search dialog opens. A denied
            // profile sees only the message.
            bool PerfilOk = Funciones.ConsultarPerfilUsuario("ModificarProductos");
            if (PerfilOk == false)
            {
                new frmMessageBox("Perfil Usuario", "No tiene acceso con su perfil de usuario a esta función", "Info").ShowDialog();
                return;
            }
            // The product chosen in the search is read from a static field once the dialog closes.
            // It is null when nothing was chosen.
            frmBuscarProductos frmBus = new frmBuscarProductos("");
            frmBus.ShowDialog();

            if (frmBuscarProductos.ItemProductos != null)
            {
                frmNvoProducto frm = new frmNvoProducto(frmBuscarProductos.ItemProductos);
                frm.ShowDialog();
            }

        }

        private void ingresoAStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmIngresarProducto>();
        }            


        private void modificarClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static selection is cleared before the picker opens. Otherwise, closing the
            // picker without choosing would reopen the client chosen last time.
            Lanrevan.frmClientes.itemCliente = null;
            frmClientes frmClientes = new frmClientes(false, "");
            frmClientes.ShowDialog();

            if (frmClientes.itemCliente != null)
            {
                frmNvoCliente frmCliente = new frmNvoCliente(frmClientes.itemCliente);
                frmCliente.ShowDialog();
            }
        }     

        private void importarArchivoXlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmImportarProductos>();
        }

        private void verMoviemientosDeStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmBuscarMovimientosStock>();
        }


        private void nuevoUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool PerfilOk = Funciones.ConsultarPerfilUsuario("NuevoUsuario");
            if (PerfilOk)
                frmLogin.MostrarFormulario<frmNvoUsuario>();
            else
                new frmMessageBox("Perfil Usuario", "No tiene acceso con su perfil de usuario a esta función", "Info").ShowDialog();
        }


        private void parámetrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Demo licence check comes before the profile check, so in Demo mode even an
            // allowed profile cannot open Parámetros.
            if (frmLogin.itemParametros["Licencia"] == "Demo")
            {
                new frmMessageBox("Licencia Demo", "En modo Demo no tiene acceso a Parámetros", "Info").ShowDialog();
                return;
            }

            bool PerfilOk = Funciones.ConsultarPerfilUsuario("Parametros");

            if (PerfilOk)
                frmLogin.MostrarFormulario<frmParametros>();
            else
                new frmMessageBox("Perfil Usuario", "No tiene acceso con su perfil de usuario a esta función", "Info").ShowDialog();

        }


        private void cambiarContraseñaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmUsuarioCambiarPass>();
        }

        private void administrarUsuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool PerfilOk = Funciones.ConsultarPerfilUsuario("AdministrarUsuarios");            

            if (PerfilOk)
                frmLogin.MostrarFormulario<frmUsuariosADM>();
            else
                new frmMessageBox("Perfil Usuario", "No tiene acceso con su perfil de usuario a esta función", "Info").ShowDialog();
        }

        private void configurarPerfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool PerfilOk = Funciones.ConsultarPerfilUsuario("AdministrarPerfiles");

            if (PerfilOk)
                frmLogin.MostrarFormulario<frmUsuariosPerfiles>();
            else
                new frmMessageBox("Perfil Usuario", "No tiene acceso con su perfil de usuario a esta función", "Info").ShowDialog();
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<Acerca_de>();
        }

        private void actualizarRemotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ActRemoto = frmLogin.itemParametros["ActualizaProductos"];
            // Only the exact value "NO" blocks this option. Any other value, including an empty
            // one, opens the remote update form.
            if (ActRemoto == "NO")
            {
                new frmMessageBox("Productos", "No tiene vinculada ninguna lista remota de productos, consulte con su administrador", "Info").ShowDialog();
                return;
            }
            frmLogin.MostrarFormulario<frmActualizarProductos>();

        }
        private void actualizarSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChequearYActualizar();
        }       
        
        /// <summary>
        /// This is async void, so exceptions cannot reach the caller and are caught here. A
        /// malformed version string makes new Version throw, which ends in the error box. A null
        /// reply shows nothing at all.
        /// </summary>
        public static async void ChequearYActualizar()
        {
            try
            {
                // Consulta al backend
                var info = await FuncionesApi.ObtenerObjetoAsync<ActualizacionInfo>($"Datos/Actualizacion2/{FuncionesApi.ClaveApi}");
                if (info != null)
                {
                    var versionActual = Assembly.GetExecutingAssembly().GetName().Version;
                    var versionNueva = new Version(info.Version);

                    if (versionNueva > versionActual)
                    {
                        DialogResult result = MessageBox.Show(
                            $"Nueva versión disponible: {info.Version}\n\nNotas:\n{info.Notas}\n¿Actualizar ahora?",
                            "Actualización disponible",
                            MessageBoxButtons.YesNo);

                        if (result == DialogResult.Yes)
                        {
                            frmActualizar fmract = new frmActualizar(info.UrlZip);
                            fmract.ShowDialog();
                        }
                    }
                    else
                    {
                        new frmMessageBox("Actualizar", "Ya tenés la última versión.", "Info").ShowDialog();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al intentar actualizar: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void cajaGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmCajaGeneral>();
        }

        private async void subirProductosALaWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {                
                // The local delete runs only after the remote read has returned. A failed read
                // therefore leaves the local Productos table untouched. The delete and the bulk
                // insert are separate calls.
                List<Productos> busProductos = await ApiDB.QueryAsync<Productos>($"Select * from \"Productos\"");
                FuncionesLocal.EjecutarSQL($"DELETE FROM \"Productos\"");

                List<object> myItems = new List<object>(busProductos);
                FuncionesLocal.InsertarDatosMasivo(myItems, "IdProductos", "Productos");
                new frmMessageBox("Actualizar", "Tabla Productos actualizada correctamente en local", "Info").ShowDialog();

            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al intentar actualizar: " + ex.Message, "Error").ShowDialog();
            }

        }

        private void informeDeVentasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmInformeVentas>();
        }

        private void informeDeVentasPorProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmInformeVentasProductos>();
        }

        private void comprobantesFiscalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmInformeCompFiscales>();
        }

        private async void agregarCategoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmInputBox("Categoria", "Ingrese la nueva categoria", false).ShowDialog();
            // A null or empty answer ends the handler without a query. A name made only of spaces
            // still passes this test.
            if (frmInputBox.Respuesta != null && frmInputBox.Respuesta != "")
            {
                // The comparison uses LOWER on both sides, so "Bebidas" and "bebidas" count as
                // duplicates. Single quotes are doubled so the name stays inside the SQL literal:
                // D'Oro becomes 'D''Oro'.
                List<Categorias> BusCategorias = await ApiDB.QueryAsync<Categorias>($"SELECT * FROM \"Categorias\" WHERE LOWER(\"Descripcion\") = LOWER('{frmInputBox.Respuesta.Replace("'", "''")}')");
                if (BusCategorias.Count > 0)
                {
                    new frmMessageBox("Error", "La catogoria ingresada ya existe", "Error").ShowDialog();
                    return;
                }

                Categorias itemCat = new Categorias();
                itemCat.Descripcion = frmInputBox.Respuesta;
                await ApiDB.InsertAsync<Categorias>("Categorias", itemCat);
                new frmMessageBox("Actualizar", "Categoria ingresada correctamente", "Info").ShowDialog();
                
            }
        }

        private void ctaCteClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Lanrevan.frmClientes.itemCliente = null;
            frmClientes frmClientes = new frmClientes(false, "CtaCte");
            frmClientes.ShowDialog();

            if (frmClientes.itemCliente != null)
            {
                frmClientesCtaCte frmCliente = new frmClientesCtaCte(frmClientes.itemCliente);
                frmCliente.ShowDialog();
            }
        }

        private void ctaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static selection is cleared first, for the same reason as the client pickers. A
            // closed picker then leaves it null and nothing opens.
            Lanrevan.frmProveedores.itemProveedor = null;
            frmProveedores frmProveedores = new frmProveedores();
            frmProveedores.ShowDialog();

            if (frmProveedores.itemProveedor != null)
            {
                frmProveedoresCtaCte frmProveedor = new frmProveedoresCtaCte(frmProveedores.itemProveedor);
                frmProveedor.ShowDialog();
            }
        }

        private void nuevoProveedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmNvoProveedor>();
        }

        private void descargarCitiVentasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmCitiVentas>();
        }

        private void comprasClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Lanrevan.frmClientes.itemCliente = null;
            frmClientes frmClientes = new frmClientes(false, "");
            frmClientes.ShowDialog();

            if (frmClientes.itemCliente != null)
            {
                frmClientesCompras frmCompras = new frmClientesCompras(frmClientes.itemCliente);
                frmCompras.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread started by Task.Run and never returns. The outer loop
        /// restarts the inner one after any exception, once a 15-minute wait has passed, so a
        /// failing rate service or database only pauses the refresh. It never ends it. The loop
        /// stops only when the process exits.
        /// </summary>
        private async void ActDolar()
        {
            while (true)
            {
                try
                {
                    while (true)
                    {
                        // obtenemos el precio de la api externa
                        var apiDolar = FuncionesApi.ObtenerDolar();
                        // When no rate is returned (a null result), the stored parameters stay
                        // as they were and the warning label is shown. The loop still waits 15
                        // minutes and tries again.
                        if (apiDolar.Result != null)
                        {
                            var ItemParametrosDb = await ApiDB.QueryAsync<Parametros>($"Select * from \"Parametros\"");
                            foreach (Parametros itemParametros in ItemParametrosDb)
                            {
                                if (itemParametros.Nombre == "DolarCompra")
                                {
                                    itemParametros.Parametro = apiDolar.Result.compra;
                                    // The in-memory parameter is updated as well as the database
                                    // row, because ActualizarPrecioDolar parses its values from
                                    // frmLogin.itemParametros. Without this, the label would keep
                                    // showing the rates loaded at login.
                                    frmLogin.itemParametros["DolarCompra"] = apiDolar.Result.compra;
                                    await ApiDB.UpdateAsync<Parametros>("Parametros", "IdParametros", itemParametros);
                                }
                                else if (itemParametros.Nombre == "DolarVenta")
                                {
                                    itemParametros.Parametro = apiDolar.Result.venta;
                                    frmLogin.itemParametros["DolarVenta"] = apiDolar.Result.venta;
                                    await ApiDB.UpdateAsync<Parametros>("Parametros", "IdParametros", itemParametros);
                                }
                            }
                            // Controls may only be touched on the UI thread, and this loop runs
                            // off it. Both label changes therefore go through Invoke. This call
                            // comes after the parameter updates above, so the label picks up the
                            // new values.
                            this.Invoke((MethodInvoker)delegate
                            {
                                lblErrorAct.Visible = false;
                                ActualizarPrecioDolar();
                            });

                        }
                        else
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                lblErrorAct.Visible = true;
                            });
                        }



                        // esperamos 15 minutos
                        await Task.Delay(TimeSpan.FromMinutes(15));
                    }
                }
                catch (Exception)
                {
                    // Errors are swallowed here, so the warning label keeps whatever state it had
                    // before the failure.
                    await Task.Delay(TimeSpan.FromMinutes(15));
                }
            }
        }


        private void preciosLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmBuscarProductosLocal>();
        }

        /// <summary>
        /// Copies only the remote rows whose key is greater than the highest key already stored
        /// locally. For example, a local maximum of 120 fetches Id &gt; 120. COALESCE makes an
        /// empty local table yield 0, so every row is copied. Rows changed remotely under a key
        /// already present locally are not copied again.
        /// </summary>
        private async void backUpLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each table is read and written on its own. If one step fails, the tables copied
            // before it stay copied, and the next run resumes from their new maximums.
            try
            {
                // --- COMPAFIP ---
                long ultimoIdCompAfip = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"Id\"),0) FROM \"CompAfip\"");
                var nuevosCompAfip = await ApiDB.QueryAsync<CompAfip>($"SELECT * FROM \"CompAfip\" WHERE \"Id\" > {ultimoIdCompAfip}");
                if (nuevosCompAfip.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevosCompAfip.Cast<object>().ToList(), "Id", "CompAfip");
                }

                // --- ITEM VENTAS ---
                long ultimoIdItemVentas = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"Id\"),0) FROM \"ItemVentas\"");
                var nuevosItemVentas = await ApiDB.QueryAsync<ItemVentas>($"SELECT * FROM \"ItemVentas\" WHERE \"Id\" > {ultimoIdItemVentas}");
                if (nuevosItemVentas.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevosItemVentas.Cast<object>().ToList(), "Id", "ItemVentas");
                }

                // --- PAGO VENTAS ---
                long ultimoIdPagoVentas = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"Id\"),0) FROM \"PagoVentas\"");
                var nuevosPagoVentas = await ApiDB.QueryAsync<PagoVentas>($"SELECT * FROM \"PagoVentas\" WHERE \"Id\" > {ultimoIdPagoVentas}");
                if (nuevosPagoVentas.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevosPagoVentas.Cast<object>().ToList(), "Id", "PagoVentas");
                }

                // --- VENTAS ---
                long ultimoIdVentas = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"IdVenta\"),0) FROM \"Ventas\"");
                var nuevasVentas = await ApiDB.QueryAsync<Ventas>($"SELECT * FROM \"Ventas\" WHERE \"IdVenta\" > {ultimoIdVentas}");
                if (nuevasVentas.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevasVentas.Cast<object>().ToList(), "IdVenta", "Ventas");
                }

                // --- CAJA ---
                long ultimoIdCaja = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"idCaja\"),0) FROM \"Caja\"");
                var nuevasCajas = await ApiDB.QueryAsync<Caja>($"SELECT * FROM \"Caja\" WHERE \"idCaja\" > {ultimoIdCaja}");
                if (nuevasCajas.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevasCajas.Cast<object>().ToList(), "idCaja", "Caja");
                }

                // --- CAJA DETALLE ---
                long ultimoIdCajaDetalle = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"idCajaDetalle\"),0) FROM \"CajaDetalle\"");
                var nuevasCajasDetalle = await ApiDB.QueryAsync<CajaDetalle>($"SELECT * FROM \"CajaDetalle\" WHERE \"idCajaDetalle\" > {ultimoIdCajaDetalle}");
                if (nuevasCajasDetalle.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevasCajasDetalle.Cast<object>().ToList(), "idCajaDetalle", "CajaDetalle");
                }

                // --- CLIENTES ---
                long ultimoIdClientes = FuncionesLocal.Conn.ExecuteScalar<long>("SELECT COALESCE(MAX(\"IdClientes\"),0) FROM \"Clientes\"");
                var nuevosClientes = await ApiDB.QueryAsync<Clientes>($"SELECT * FROM \"Clientes\" WHERE \"IdClientes\" > {ultimoIdClientes}");
                if (nuevosClientes.Any())
                {
                    FuncionesLocal.InsertarDatosMasivo(nuevosClientes.Cast<object>().ToList(), "IdClientes", "Clientes");
                }

                // Mensaje final
                new frmMessageBox("Actualizar", "Tablas actualizadas correctamente en local", "Info").ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al intentar actualizar: " + ex.Message, "Error").ShowDialog();
            }
        }

        private void verStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmStockProductos>();
        }

        private void verPreventasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmPreventas>();
        }

        private async void agregarDepósitoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmInputBox("Depósito", "Ingrese el nombre del depósito nuevo", false).ShowDialog();
            if (frmInputBox.Respuesta != null && frmInputBox.Respuesta != "")
            {
                // The same case-insensitive duplicate test as for categories, here against
                // Depositos.
                List<Depositos> BusDepositos = await ApiDB.QueryAsync<Depositos>($"SELECT * FROM \"Depositos\" WHERE LOWER(\"Descripcion\") = LOWER('{frmInputBox.Respuesta.Replace("'", "''")}')");
                if (BusDepositos.Count > 0)
                {
                    new frmMessageBox("Error", "El nombre de depósito ingresado ya existe", "Error").ShowDialog();
                    return;
                }

                Depositos itemDep = new Depositos();
                itemDep.Descripcion = frmInputBox.Respuesta;
                itemDep.Observaciones = "";
                await ApiDB.InsertAsync<Depositos>("Depositos", itemDep);
                new frmMessageBox("Actualizar", "Depósito agregado correctamente", "Info").ShowDialog();

            }
        }

        private void ingresarProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmIngresarDeposito>();
        }

        private void verDepósitosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmVerDepositos>();
        }

        private void verStockTotalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmVerStockTotal>();
        }

        private void verMovimientosDepósitosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmBuscarMovimientosDepositos>();
        }

        private void moverProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmMoverProductos>();
        }

        private void promocionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmPromociones>();
        }

        private void informePromocionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmInformeVentasPromociones>();
        }

        private void verStockCompletoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLogin.MostrarFormulario<frmVerStockCompleto>();
        }
    }
}
