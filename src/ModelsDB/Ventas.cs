/*
 * Holds one sale header. It has date and hour, subtotal, discount and surcharge with their
 * amounts, rounding, total and currency. It also has invoice type, code and number, notes, sale
 * type, customer and user. ItemVentas, PagoVentas, CajaDetalle, ClientesCtaCte and CompAfip rows
 * all carry its IdVenta.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class Ventas
    {
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public double SubTotal { get; set; }
        public double Descuento { get; set; }
        public double Recargo { get; set; }
        public double ImporteDescuento { get; set; }
        public double ImporteRecargo { get; set; }
        public double Redondeo { get; set; }
        public double Total { get; set; }
        public string Moneda { get; set; }
        public string TipoFactura { get; set; }
        public string CodigoFactura { get; set; }
        public string NumeroFactura { get; set; }
        public string Observaciones { get; set; }
        public string TipoVenta { get; set; }
        public string Cliente { get; set; }
        public string Usuario { get; set; }
    }
}
