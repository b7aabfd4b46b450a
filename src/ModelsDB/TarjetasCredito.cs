/*
 * Holds one credit card with Habilitada and AutoInteres settings, plus the fields C2 to C12, C18
 * and C24. Every field except Id is a string, so code reading these settings compares or parses
 * text.
 */
namespace Lanrevan.ModelsDB
{
    public class TarjetasCredito
    {
        public long Id { get; set; }
        public string Descripcion { get; set; }
        public string Habilitada { get; set; }
        public string AutoInteres { get; set; }
        public string C2 { get; set; }
        public string C3 { get; set; }
        public string C4 { get; set; }
        public string C5 { get; set; }
        public string C6 { get; set; }
        public string C7 { get; set; }
        public string C8 { get; set; }
        public string C9 { get; set; }
        public string C10 { get; set; }
        public string C11 { get; set; }
        public string C12 { get; set; }
        public string C18 { get; set; }
        public string C24 { get; set; }
    }
}
