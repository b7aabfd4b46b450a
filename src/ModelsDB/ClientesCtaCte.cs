/*
 * Holds one customer current-account entry. IdClientes ties it to a customer and IdVenta to a
 * sale, and it carries a type and an amount.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class ClientesCtaCte
    {
        public long Id { get; set; }
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public double Importe { get; set; }
        public int IdClientes { get; set; }
        public string Usuario { get; set; }
    }
}
