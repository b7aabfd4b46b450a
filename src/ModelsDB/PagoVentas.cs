/*
 * Holds one payment of a sale, linked by IdVenta, with its type and amount. Cuotas is kept as
 * text, not a number.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class PagoVentas
    {
        public long Id { get; set; }
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string Tipo { get; set; }
        public double Importe { get; set; }
        public string Cuotas { get; set; }
        public string NroOperacion { get; set; }
        public string Entidad { get; set; }
    }
}
