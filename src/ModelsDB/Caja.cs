/*
 * Holds one cash-register session: its opening date and hour, its closing date and hour, and
 * starting and final amounts for cash, bank and MercadoPago.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class Caja
    {
        public int idCaja { get; set; }
        public DateTime FechaApertura { get; set; }
        public string HoraApertura { get; set; }
        /// <summary>
        /// Nullable, so a session can be stored without a closing date.
        /// </summary>
        public DateTime? FechaCierre { get; set; }
        public string HoraCierre { get; set; }
        public double EfectivoInicial { get; set; }
        public double EfectivoFinal { get; set; }
        public double BancoInicial { get; set; }
        public double BancoFinal { get; set; }
        public double MercadoPagoInicial { get; set; }
        public double MercadoPagoFinal { get; set; }
    }
}
