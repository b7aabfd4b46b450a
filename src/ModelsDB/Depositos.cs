/*
 * Holds one warehouse: numeric id, description and free-text observations.
 */
namespace Lanrevan.ModelsDB
{
    public class Depositos
    {
        public int IdDepositos { get; set; }
        public string Descripcion { get; set; }
        public string Observaciones { get; set; }
    }
}
