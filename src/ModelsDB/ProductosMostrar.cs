/*
 * Holds a product shaped for display. A single Precio takes the place of the cost, retail and
 * wholesale prices that Productos keeps.
 */
namespace Lanrevan.ModelsDB
{
    public class ProductosMostrar
    {
        public string IdProducto { get; set; }
        public string Descripcion { get; set; }
        public double Precio { get; set; }
        public string CodigoBarras { get; set; }
        public string Proveedor { get; set; }
        public string Categoria { get; set; }
        public double IVA { get; set; }
    }
}
