namespace Lanrevan.Models
{
    /// <summary>
    /// The local (Datos.db) copy of the AFIP access ticket.
    /// </summary>
    public class FactElectronicaLocal
    {
        public int Id_FactElectronica { get; set; }
        public string Token { get; set; }
        public string Sign { get; set; }
        public string Vencimiento { get; set; }
    }
}
