/*
 * Drives the supplier screens of the main window: creating a supplier through its form, and
 * recording purchases and payments in a supplier's current account. Each test logs in with
 * Sesion.Iniciar, uses a supplier name with a random suffix so runs do not clash, and checks both
 * what the forms show and the row saved in Proveedores. The current account form is reached
 * through the supplier picker, which must be searched and confirmed first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.ModelsDB;
using Xunit;

namespace Lanrevan.Tests
{
    public class ProveedoresTests
    {
        /// <summary>
        /// Finds a supplier by its exact description, or null when there is none.
        /// </summary>
        private static Task<Proveedores> Proveedor(string nombre) =>
            ApiDB.QueryFirstOrDefaultAsync<Proveedores>("Select * from \"Proveedores\" where \"Descripcion\" = @Nombre", new { Nombre = nombre });

        [Fact]
        public void J46_NuevoProveedorPideElNombreYGuardaLaFicha()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string nombre = "Distribuidora " + Guid.NewGuid().ToString("N").Substring(0, 8);
                UI.Menu("nuevoProveedorToolStripMenuItem");
                var frm = await UI.Formulario<frmNvoProveedor>();
                frm.txtCuit.Text = "30-70000001-5";
                // Saving with only a CUIT must ask for the name.
                frm.btnGuardar.PerformClick();
                Assert.Contains("Nuevo Proveedor: Ingrese el nombre del proveedor", UI.Mensajes);
                frm.txtDescripcion.Text = nombre;
                frm.txtDireccion.Text = "Calle 1";
                frm.txtTelefono.Text = "4444-5555";
                frm.txtMail.Text = "ventas@ejemplo.com";
                frm.btnGuardar.PerformClick();
                await UI.Esperar(() => !frm.Visible);
                Assert.Contains("Nuevo Proveedor: Proveedor guardado", UI.Mensajes);

                var guardado = await Proveedor(nombre);
                // A new supplier starts with a balance of zero.
                Assert.Equal(("30-70000001-5", "Calle 1", "4444-5555", "ventas@ejemplo.com", 0d),
                    (guardado.Cuit, guardado.Direccion, guardado.Telefono, guardado.Mail, guardado.Saldo));
            });
        }

        [Fact]
        public void J47_CtaCteProveedorRegistraCompraYPagoYMuestraElSaldo()
        {
            UI.Ejecutar(async () =>
            {
                await Sesion.Iniciar();
                string nombre = "Mayorista " + Guid.NewGuid().ToString("N").Substring(0, 8);
                await ApiDB.InsertAsync("Proveedores", new Proveedores { Descripcion = nombre, Cuit = "", Saldo = 0 });

                UI.Menu("ctaToolStripMenuItem");
                var picker = await UI.Formulario<frmProveedores>();
                await UI.Esperar(() => picker.dgvProveedores.Rows.Count > 0);
                // "Mayorista " is 10 characters long, so Substring(10) is the 8-character random
                // suffix, matching only this supplier.
                picker.txtBuscar.Text = nombre.Substring(10);
                picker.btnBuscar.PerformClick();
                await UI.Esperar(() => picker.dgvProveedores.Rows.Count == 1);
                Assert.Equal(nombre, ((Proveedores)picker.dgvProveedores.Rows[0].DataBoundItem).Descripcion);
                // The selection click goes through UI.Publicar, and the current account form is
                // awaited after it.
                UI.Publicar(() => picker.btnSeleccionar.PerformClick());
                var frm = await UI.Formulario<frmProveedoresCtaCte>();
                await UI.Esperar(() => frm.lblSaldo.Text != "");
                Assert.Equal("Proveedor: " + nombre, frm.lblProveedor.Text);
                // The balance is shown in the current culture's currency format.
                Assert.Equal("Saldo: " + 0d.ToString("c"), frm.lblSaldo.Text);

                // An amount of zero is rejected during the click.
                frm.txtImporte.Text = "0";
                frm.btnRegistrar.PerformClick();
                Assert.Contains("Cta Cte Proveedor: Ingrese un importe mayor a cero", UI.Mensajes);

                frm.cbTipo.SelectedItem = "Compra";
                frm.txtDescripcion.Text = "Factura A 0001-00000123";
                frm.txtImporte.Text = "1500,50";
                frm.btnRegistrar.PerformClick();
                // Each entry waits until Registrar is enabled again before the next one is typed.
                await UI.Esperar(() => frm.btnRegistrar.Enabled);
                frm.cbTipo.SelectedItem = "Pago";
                frm.txtDescripcion.Text = "Transferencia";
                frm.txtImporte.Text = "400";
                frm.btnRegistrar.PerformClick();
                await UI.Esperar(() => frm.btnRegistrar.Enabled);

                // The purchase raises the balance and the payment lowers it: 1500.50 − 400 =
                // 1100.50.
                Assert.Equal("Saldo: " + 1100.5.ToString("c"), frm.lblSaldo.Text);
                var filas = frm.dgvMovimientos.Rows.Cast<DataGridViewRow>().Select(f => (ProveedoresCtaCte)f.DataBoundItem).ToList();
                Assert.Equal(new[] { "Compra", "Pago" }, filas.Select(f => f.Tipo));
                Assert.All(filas, f => Assert.Equal(("admin", DateTime.Today), (f.Usuario, f.Fecha)));
                // The saved balance matches to two decimals.
                Assert.Equal(1100.5, (await Proveedor(nombre)).Saldo, 2);
                frm.btnCerrar.PerformClick();
            });
        }
    }
}
