// Stand-in for the vendor's update service that FuncionesApi calls (frmInicio's Actualizar Sistema), for this
// machine. The versions it offers are the zip files in the folder Actualizaciones beside the server, each named by its
// version (1.2.0.0.zip), with its notes in a text file of the same name (1.2.0.0.txt) when there are any; a user or a
// test puts a newer version there. GET vendedor/Datos/Actualizacion2/{clave} answers the newest one as the program's
// ActualizacionInfo (404 when the folder holds none); the key is not checked: every installation is offered the same.
// GET vendedor/Actualizaciones/{archivo} serves the zip that UrlZip names.
namespace Servidor;

public static class Vendedor
{
    private static string Carpeta => Path.Combine(AppContext.BaseDirectory, "Actualizaciones");

    public static void Map(WebApplication app)
    {
        app.MapGet("/vendedor/Datos/Actualizacion2/{clave}", (string clave, HttpRequest pedido) =>
        {
            var versiones = Directory.Exists(Carpeta)
                ? Directory.GetFiles(Carpeta, "*.zip")
                    .Select(zip => (zip, version: Version.TryParse(Path.GetFileNameWithoutExtension(zip), out var v) ? v : null))
                    .Where(x => x.version != null).OrderBy(x => x.version).ToList()
                : new();
            if (versiones.Count == 0)
                return Results.NotFound();
            var (zip, version) = versiones[^1];
            string notas = Path.ChangeExtension(zip, ".txt");
            return Results.Json(new
            {
                IdActualizacionInfo = versiones.Count,
                Version = version!.ToString(),
                UrlZip = $"{pedido.Scheme}://{pedido.Host}/vendedor/Actualizaciones/{Path.GetFileName(zip)}",
                Notas = File.Exists(notas) ? File.ReadAllText(notas) : ""
            });
        });

        app.MapGet("/vendedor/Actualizaciones/{archivo}", (string archivo) =>
        {
            string ruta = Path.Combine(Carpeta, Path.GetFileName(archivo));
            return File.Exists(ruta) ? Results.File(ruta, "application/zip", archivo) : Results.NotFound();
        });
    }
}
