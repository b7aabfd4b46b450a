/*
 * Ties a product to a promotion by the promotion's name, with a discount percentage, a
 * ControlaCantidad text and a quantity.
 */
namespace Lanrevan.ModelsDB
{
    public class ProductosPromociones
    {
        public long IdProductosPromociones { get; set; }
        public string NombrePromocion { get; set; }
        public string IdProducto { get; set; }
        public double PorcentajeDescuento { get; set; }
        public string ControlaCantidad { get; set; }
        public double Cantidad { get; set; }
    }
}
