namespace Lanrevan.Models
{
    /// <summary>
    /// One line of the sale being edited in frmVentas, in the order of its grid's columns.
    /// </summary>
    public class ItemsVenta
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public double Cantidad { get; set; }
        public double ImpUnit { get; set; }
        public double ImpTotal { get; set; }
        public double Descuento { get; set; }
        public double Recargo { get; set; }
        public string Eliminar { get; set; }
        public double ImpOrig { get; set; }
        public string Moneda { get; set; }
        public string TipoVenta { get; set; }
    }
}
