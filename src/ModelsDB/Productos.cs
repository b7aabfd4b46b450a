/*
 * Holds one product. An int Id sits beside a separate text IdProducto code, which ProductosHijo
 * rows use to link products. It also has barcode, supplier and category by name, VAT, cost, retail
 * and wholesale prices, and stock quantity. ControlaStock, Hijos and VentaPublico are kept as
 * text.
 */
namespace Lanrevan.ModelsDB
{
    public class Productos
    {
        public int Id { get; set; }
        public string IdProducto { get; set; }
        public string CodigoBarras { get; set; }
        public string Descripcion { get; set; }
        public string Proveedor { get; set; }
        public string Categoria { get; set; }
        public double IVA { get; set; }
        public double PrecioCosto { get; set; }
        public double PrecioPublico { get; set; }
        public double PrecioMayorista { get; set; }
        public double CantStock { get; set; }
        public string ControlaStock { get; set; }
        public string Hijos { get; set; }
        public string Moneda { get; set; }
        public string VentaPublico { get; set; }
    }
}
