namespace Lanrevan.WebServices
{
    /// <summary>
    /// The dollar's buying and selling rates, as text in the current culture.
    /// </summary>
    public class Dolar
    {
        public string compra { get; set; }
        public string venta { get; set; }
    }
}
