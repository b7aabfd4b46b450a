/*
 * Pairs a type label with an information text, both strings.
 */
namespace Lanrevan.ModelsDB
{
    public class InfoCaja
    {
        public string Tipo { get; set; }
        public string Informacion { get; set; }
    }
}
