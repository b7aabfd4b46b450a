/*
 * Holds one supplier: id, name, CUIT, address, phone, mail and a balance.
 */
namespace Lanrevan.ModelsDB
{
    public class Proveedores
    {
        public int IdProveedores { get; set; }
        public string Descripcion { get; set; }
        public string Cuit { get; set; }
        public string Direccion { get; set; }
        public string Telefono { get; set; }
        public string Mail { get; set; }
        public double Saldo { get; set; }
    }
}
