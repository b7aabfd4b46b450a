using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Lanrevan.WebServices;

namespace Lanrevan
{
    /// <summary>
    /// Calls to the vendor's service (updates and remote product lists) and to the dollar-rate
    /// service. Their addresses and the key come from Configuracion.xml.
    /// </summary>
    public static class FuncionesApi
    {
        public static string UrlApi = FuncionesDB.Configuracion("UrlApi");
        public static string ClaveApi = FuncionesDB.Configuracion("ClaveApi");
        public static string UrlDolar = FuncionesDB.Configuracion("UrlDolar");

        private static readonly HttpClient client = new HttpClient();
        private static readonly JsonSerializerOptions opciones = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        /// <summary>
        /// The object at ruta under the vendor's service, or null when the service has none.
        /// </summary>
        public static async Task<T> ObtenerObjetoAsync<T>(string ruta)
        {
            var response = await client.GetAsync(UrlApi + ruta);
            if (!response.IsSuccessStatusCode)
                return default;
            return JsonSerializer.Deserialize<T>(await response.Content.ReadAsStringAsync(), opciones);
        }

        /// <summary>
        /// The current rates, or null when the service can't be reached or answers nothing usable.
        /// </summary>
        public static async Task<Dolar> ObtenerDolar()
        {
            try
            {
                using (var doc = JsonDocument.Parse(await client.GetStringAsync(UrlDolar)))
                {
                    return new Dolar
                    {
                        compra = doc.RootElement.GetProperty("compra").GetDouble().ToString(),
                        venta = doc.RootElement.GetProperty("venta").GetDouble().ToString()
                    };
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
