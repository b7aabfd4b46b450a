/*
 * Holds one cash-register movement: date and hour as separate fields, a description, a register
 * type, income and expense amounts, a Cierre text and the user.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class CajaDetalle
    {
        public int idCajaDetalle { get; set; }
        /// <summary>
        /// A long, like IdVenta in Ventas, so it can hold any sale id.
        /// </summary>
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public string Descripcion { get; set; }
        public string TipoCaja { get; set; }
        public double Ingreso { get; set; }
        public double Egreso { get; set; }
        public string Cierre { get; set; }
        public string Usuario { get; set; }
    }
}
