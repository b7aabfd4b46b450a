/*
 * Holds sale settings, each kept as a string. Nothing here parses or checks them, so any reader
 * compares or converts the text itself.
 */
namespace Lanrevan.Models
{
    /// <summary>
    /// Sale parameters, loaded by frmLogin.CargarParametros.
    /// </summary>
    public class ParametrosVenta
    {
        public string FiscalDefault { get; set; }
        public string VenderSinStock { get; set; }
        public string LeyendaIIBB { get; set; }
        public string LeyendaIIBBtexto { get; set; }
        public string Leyenda147Caba { get; set; }
    }
}
