/*
 * Holds a Token and Sign pair, the two strings FEAuthRequest sends, with their expiry.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class FactElectronica
    {
        public int Id_FactElectronica { get; set; }
        public string Token { get; set; }
        public string Sign { get; set; }
        public DateTime Vencimiento { get; set; }
    }
}
