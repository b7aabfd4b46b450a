/*
 * Funciones.ReImprimir fills it from a stored sale, and Funciones.Imprimir names the PDF after
 * TipoComprobante, PuntoVenta and NroComprobante.
 */
using System;

namespace Lanrevan.Models
{
    /// <summary>
    /// Header of the document being printed: totals, adjustments, and the receipt's type, number and CAE.
    /// </summary>
    public class DetalleVenta
    {
        public DateTime Fecha { get; set; }
        public string Hora { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Percentages, as the sale screen shows them; ImpDesc and ImpRec hold the amounts.
        /// </summary>
        public double Desc { get; set; }
        public double Rec { get; set; }
        public double ImpDesc { get; set; }
        public double ImpRec { get; set; }
        /// <summary>
        /// In reprints, true only when ImpRedondeo is non-zero.
        /// </summary>
        public bool Redondeo { get; set; }
        public double ImpRedondeo { get; set; }
        public string Observaciones { get; set; }
        public string TipoComprobante { get; set; }
        /// <summary>
        /// Parsed from NumeroFactura: "0-57" gives 0 and 57.
        /// </summary>
        public int PuntoVenta { get; set; }
        public long NroComprobante { get; set; }
        public string CAE { get; set; }
        public string CAEVencimiento { get; set; }
        public string strQR { get; set; }
    }
}
