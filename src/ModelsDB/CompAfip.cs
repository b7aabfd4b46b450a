/*
 * Holds one authorized electronic voucher for a sale. It stores the issuer CUIT, voucher type,
 * point of sale and number as strings, plus net, VAT and total. It also keeps the CAE and its
 * expiry as text, the QR string, and the receiver's document, name, VAT condition and currency.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class CompAfip
    {
        public long Id { get; set; }
        public long IdVenta { get; set; }
        public DateTime Fecha { get; set; }
        public string Cuit { get; set; }
        public string TipoComp { get; set; }
        public string PuntoVta { get; set; }
        public string NumeroComp { get; set; }
        public double Neto { get; set; }
        public double Iva { get; set; }
        public double Total { get; set; }
        public string CAE { get; set; }
        public string VencCAE { get; set; }
        public string StrQR { get; set; }
        public string TipoDoc { get; set; }
        public string NumDoc { get; set; }
        public string ApellidoyNombre { get; set; }
        public string CondicionIVAReceptor { get; set; }
        public string Moneda { get; set; }
    }
}
