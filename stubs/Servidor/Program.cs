// Stand-in server for the hosts the program talks to, run on this machine. Each host it stands in for has its own
// source file with a static Map method; this file only sets up the host, reads the shared settings and maps them.
// Settings come from the command line (--LANREVAN_URL=...) or the environment, with the defaults below.
using Servidor;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
Ajustes.Leer(app.Configuration);

ApiDatos.Map(app);
ListasProductos.Map(app);
Afip.Map(app);
Vendedor.Map(app);
Dolar.Map(app);

app.Run(Ajustes.Url);

namespace Servidor
{
    public static class Ajustes
    {
        public static string Url { get; private set; } = "http://127.0.0.1:5080";
        public static string Postgres { get; private set; } = "Host=127.0.0.1;Port=5432;Database=lanrevan;Username=lanrevan;Password=lanrevan";
        public static string Token { get; private set; } = "lanrevan-local";

        public static void Leer(IConfiguration config)
        {
            Url = config["LANREVAN_URL"] is { Length: > 0 } url ? url : Url;
            Postgres = config["LANREVAN_PG"] is { Length: > 0 } pg ? pg : Postgres;
            Token = config["LANREVAN_TOKEN"] is { Length: > 0 } token ? token : Token;
        }
    }
}
