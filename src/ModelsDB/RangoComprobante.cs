/*
 * Holds a voucher type and point of sale with a Desde–Hasta number range and a count.
 */
namespace Lanrevan.ModelsDB
{
    public class RangoComprobante
    {
        public string TipoComp { get; set; }
        public string PuntoVta { get; set; }
        public long Desde { get; set; }
        public long Hasta { get; set; }
        public long Cantidad { get; set; }
    }
}
