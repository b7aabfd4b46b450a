// Stand-in for the dollar-rate service that FuncionesApi.ObtenerDolar reads (frmInicio's automatic rate update), for
// this machine. The rates are the ones in the file dolar.json beside the server ({"compra": 1000.5, "venta": 1050}),
// which a user or a test sets; GET dolar answers them, or 503 while there is no such file.
using System.Text.Json;

namespace Servidor;

public static class Dolar
{
    public static void Map(WebApplication app)
    {
        app.MapGet("/dolar", () =>
        {
            string ruta = Path.Combine(AppContext.BaseDirectory, "dolar.json");
            if (!File.Exists(ruta))
                return Results.StatusCode(StatusCodes.Status503ServiceUnavailable);
            using var doc = JsonDocument.Parse(File.ReadAllText(ruta));
            return Results.Json(new
            {
                compra = doc.RootElement.GetProperty("compra").GetDouble(),
                venta = doc.RootElement.GetProperty("venta").GetDouble()
            });
        });
    }
}
