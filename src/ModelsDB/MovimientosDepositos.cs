/*
 * Holds one product movement for a warehouse. The warehouse is named by text rather than by
 * IdDepositos, and the movement records a quantity, a movement type, the user and notes.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class MovimientosDepositos
    {
        public long Id { get; set; }
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public string IdProducto { get; set; }
        public string Descripcion { get; set; }
        public double Cantidad { get; set; }
        public string Deposito { get; set; }
        public string TipoMovimiento { get; set; }
        public string Usuario { get; set; }
        public string Observaciones { get; set; }
    }
}
