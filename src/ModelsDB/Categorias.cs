/*
 * Holds one product category: a numeric id and a description.
 */
namespace Lanrevan.ModelsDB
{
    public class Categorias
    {
        public int IdCategorias { get; set; }
        public string Descripcion { get; set; }
    }
}
