/*
 * Holds one pre-sale listing row. It is Preventas without Moneda, plus DescCliente, a customer
 * name field like Clientes.DescCliente, shown next to the Cliente value.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class VistaPreventa
    {
        public long IdPreventas { get; set; }
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public string Cliente { get; set; }
        public double SubTotal { get; set; }
        public double Descuento { get; set; }
        public double Recargo { get; set; }
        public double ImporteDescuento { get; set; }
        public double ImporteRecargo { get; set; }
        public double Redondeo { get; set; }
        public double Total { get; set; }
        public string Estado { get; set; }
        public string DescCliente { get; set; }
        public string NumeroFactura { get; set; }
        public string TipoVenta { get; set; }
        public string Usuario { get; set; }
        public string Observaciones { get; set; }
    }
}
