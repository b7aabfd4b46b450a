/*
 * Holds one debit card name with a Habilitada setting kept as text.
 */
namespace Lanrevan.ModelsDB
{
    public class TarjetasDebito
    {
        public long Id { get; set; }
        public string Descripcion { get; set; }
        public string Habilitada { get; set; }
    }
}
