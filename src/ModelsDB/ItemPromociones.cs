/*
 * Holds one sale line tied to a promotion and linked to the sale by IdVenta. It matches ItemVentas
 * field for field, except that it stores NombrePromocion where ItemVentas stores PrecioCompra.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class ItemPromociones
    {
        public long Id { get; set; }
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string IdProducto { get; set; }
        public string Descripcion { get; set; }
        public double Cantidad { get; set; }
        public double Precio { get; set; }
        public double Descuento { get; set; }
        public double Recargo { get; set; }
        public double PrecioVenta { get; set; }
        public double Total { get; set; }
        public string TipoVenta { get; set; }
        public string Cliente { get; set; }
        public string NombrePromocion { get; set; }
        public string Proveedor { get; set; }
        public string Usuario { get; set; }
    }
}
