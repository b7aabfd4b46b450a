/*
 * Held in frmLogin.itemParametrosFiscales and read by the sale and printing code.
 */
namespace Lanrevan.Models
{
    /// <summary>
    /// The issuer's fiscal identity and the per-machine printing parameters, loaded by frmLogin.CargarParametros.
    /// </summary>
    public class ParametrosFiscales
    {
        public string TipoRegimen { get; set; }
        /// <summary>
        /// May hold dashes; the annulment screen strips them before storing the value on a receipt.
        /// </summary>
        public string Cuit { get; set; }
        public string IIBB { get; set; }
        public string InicioActividad { get; set; }
        public string NombreFantasia { get; set; }
        public string Nombre { get; set; }
        public string Direccion { get; set; }
        public string Localidad { get; set; }
        public string Impresora { get; set; }
        public string PuntoVenta { get; set; }
        public string FacturaManual { get; set; }
        /// <summary>
        /// "Ticket" sends Funciones.Imprimir to the ticket printer; any other value writes a PDF.
        /// </summary>
        public string TipoFactura { get; set; }
    }
}
