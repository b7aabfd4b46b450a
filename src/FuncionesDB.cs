using System.Xml;

namespace Lanrevan
{
    /// <summary>
    /// The data API's address and token, from the settings file Configuracion.xml beside the
    /// program.
    /// </summary>
    public static class FuncionesDB
    {
        public static string ApiUrl = Configuracion("ApiUrl");
        public static string ApiToken = Configuracion("ApiToken");

        private static XmlDocument docConfiguracion;

        /// <summary>
        /// The text of one setting of Configuracion.xml.
        /// </summary>
        public static string Configuracion(string nombre)
        {
            if (docConfiguracion == null)
            {
                var doc = new XmlDocument();
                XMLLoader.load(doc, "Configuracion");
                docConfiguracion = doc;
            }
            return docConfiguracion.DocumentElement[nombre]?.InnerText;
        }
    }
}
