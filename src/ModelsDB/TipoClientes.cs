/*
 * Holds one customer type with its description and a Categorias text.
 */
namespace Lanrevan.ModelsDB
{
    public class TipoClientes
    {
        public int IdTipoClientes { get; set; }
        public string Descripcion { get; set; }
        public string Categorias { get; set; }
    }
}
