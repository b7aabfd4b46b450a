/*
 * Holds one named setting. Parametro is its value, stored as text.
 */
namespace Lanrevan.ModelsDB
{
    public class Parametros
    {
        public int IdParametros { get; set; }
        public string Nombre { get; set; }
        public string Parametro { get; set; }
    }
}
