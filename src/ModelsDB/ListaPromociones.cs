/*
 * Holds one named promotion, the date range it covers, and an Activa setting kept as text.
 */
using System;

namespace Lanrevan.ModelsDB
{
    public class ListaPromociones
    {
        public int IdListaPromociones { get; set; }
        public string NombrePromocion { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public string Activa { get; set; }
    }
}
