/*
 * Holds the stored sale id and remito numbers, both as long.
 */
namespace Lanrevan.ModelsDB
{
    public class Numeradores
    {
        public int IdNumeradores { get; set; }
        public long IdVenta { get; set; }
        public long Remito { get; set; }
    }
}
