/*
 * Holds one stored observation text with its long id.
 */
namespace Lanrevan.ModelsDB
{
    public class Observaciones
    {
        public long IdObservaciones { get; set; }
        public string Descripcion { get; set; }
    }
}
