/*
 * Holds one customer record: numeric id, a separate text customer code, name, document, address,
 * billing setting, customer type and a balance.
 */
namespace Lanrevan.ModelsDB
{
    public class Clientes
    {
        public int IdClientes { get; set; }
        public string CodCliente { get; set; }
        public string DescCliente { get; set; }
        public string Documento { get; set; }
        public string Direccion { get; set; }
        public string Facturacion { get; set; }
        public string TipoCliente { get; set; }
        public double Saldo { get; set; }
    }
}
