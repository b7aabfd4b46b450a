/*
 * Links a product, by IdProducto, to the product IdProductoHijo with a quantity.
 */
namespace Lanrevan.ModelsDB
{
    public class ProductosHijo
    {
        public int Id { get; set; }
        public string IdProducto { get; set; }
        public string IdProductoHijo { get; set; }
        public double Cantidad { get; set; }
    }
}
