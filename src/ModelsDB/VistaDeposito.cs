/*
 * Holds one row of a per-warehouse stock view: product code, barcode, description, warehouse name,
 * quantity and cost price.
 */
namespace Lanrevan.ModelsDB
{
    public class VistaDeposito
    {
        public long Id { get; set; }
        public string IdProducto { get; set; }
        public string CodigoBarras { get; set; }
        public string Descripcion { get; set; }
        public string Deposito { get; set; }
        public double Cantidad { get; set; }
        public double PrecioCosto { get; set; }
    }
}
