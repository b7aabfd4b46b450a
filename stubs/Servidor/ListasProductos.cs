// Stand-in for the vendor's remote product lists, the part of the vendor's service that Actualizar Remoto reads through
// FuncionesApi: GET vendedor/Datos/ListaProductos/{clave}/{lista} answers the list named `lista` of the client whose key
// is `clave`, kept as the file Listas/{clave}/{lista}.json (a JSON array of products: IdProducto, Descripcion,
// PrecioCosto, PrecioPublico, PrecioMayorista) under the folder LANREVAN_LISTAS, by default stubs/Servidor/Listas.
// A list that isn't there answers 404.
using System.Text.Json;

namespace Servidor;

public static class ListasProductos
{
    public record Producto(string IdProducto, string? Descripcion, double PrecioCosto, double PrecioPublico, double PrecioMayorista);

    private static readonly JsonSerializerOptions opciones = new() { PropertyNameCaseInsensitive = true };

    public static void Map(WebApplication app)
    {
        string carpeta = app.Configuration["LANREVAN_LISTAS"] is { Length: > 0 } c ? c
            : Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "Listas");
        app.MapGet("/vendedor/Datos/ListaProductos/{clave}/{lista}", (string clave, string lista) =>
        {
            string ruta = Path.Combine(carpeta, clave, lista + ".json");
            if (!File.Exists(ruta))
                return Results.NotFound();
            return Results.Json(JsonSerializer.Deserialize<List<Producto>>(File.ReadAllText(ruta), opciones) ?? new());
        });
    }
}
