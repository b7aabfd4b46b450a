namespace Lanrevan
{
    /// <summary>
    /// AFIP's authorisation of one receipt: its CAE, the CAE's expiry (yyyyMMdd) and the number.
    /// </summary>
    public class ResultadoAFIP
    {
        public string CAE { get; set; }
        public string CAEFchVto { get; set; }
        public long CbteNumero { get; set; }
    }
}
