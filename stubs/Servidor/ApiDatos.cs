// Stand-in for the program's data API (the HTTP service that ApiDB.cs calls), serving it from PostgreSQL through
// Npgsql for this machine: api/db/test, query, insert, update and delete, behind a Bearer token. Table and column
// names are quoted here (they may arrive bare or already quoted); every value is bound as a parameter, converted to
// the type of its column as information_schema.columns gives it.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using Npgsql;

namespace Servidor;

public static class ApiDatos
{
    public record Consulta(string? Sql, Dictionary<string, JsonElement>? Parameters);
    public record Alta(string? Table, JsonElement Data);
    public record Cambio(string? Table, string? KeyColumn, Dictionary<string, JsonElement>? Data);
    public record Baja(string? Table, string? KeyColumn, JsonElement KeyValue);
    public record Respuesta(bool Success, string Message, int AffectedRows);

    // Type (data_type) and whether it has a default (serial, identity or DEFAULT), per column of a table.
    private record Columna(string Tipo, bool ConDefault);

    private static NpgsqlDataSource fuente = null!;
    private static readonly ConcurrentDictionary<string, Dictionary<string, Columna>> columnas = new();
    private static readonly string[] formatosFecha =
    {
        "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK"
    };

    public static void Map(WebApplication app)
    {
        fuente = NpgsqlDataSource.Create(Ajustes.Postgres);
        app.Use(async (ctx, siguiente) =>
        {
            if (ctx.Request.Path.StartsWithSegments("/api/db") && ctx.Request.Headers.Authorization != $"Bearer {Ajustes.Token}")
            {
                Log($"{ctx.Request.Path}: 401, token ausente o incorrecto");
                ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await siguiente(ctx);
        });

        var api = app.MapGroup("/api/db");
        api.MapPost("/test", () => new { success = true });
        api.MapPost("/query", Consultar);
        api.MapPost("/insert", Insertar);
        api.MapPut("/update", Actualizar);
        api.MapDelete("/delete", Borrar);
    }

    private static async Task<object> Consultar(Consulta pedido)
    {
        string sql = pedido.Sql ?? "";
        Log($"query: {sql}");
        try
        {
            await using var cmd = fuente.CreateCommand(sql);
            foreach (var (nombre, valor) in pedido.Parameters ?? new())
                cmd.Parameters.AddWithValue(nombre.TrimStart('@'), ValorLibre(valor));
            await using var lector = await cmd.ExecuteReaderAsync();
            var filas = new List<Dictionary<string, object?>>();
            while (await lector.ReadAsync())
            {
                var fila = new Dictionary<string, object?>();
                for (int i = 0; i < lector.FieldCount; i++)
                    fila[lector.GetName(i)] = lector.IsDBNull(i) ? null : Salida(lector.GetValue(i));
                filas.Add(fila);
            }
            return new { success = true, data = filas, message = "" };
        }
        catch (Exception ex)
        {
            Log($"  error: {ex.Message}");
            // The client shows Message when Success is false and goes on with Data ?? an empty list.
            return new { success = false, data = new List<object>(), message = ex.Message };
        }
    }

    private static Task<Respuesta> Insertar(Alta pedido) => Ejecutar($"insert {pedido.Table}", async con =>
    {
        string tabla = Nombre(pedido.Table);
        var cols = await Columnas(con, tabla);
        var filas = pedido.Data.ValueKind == JsonValueKind.Array ? pedido.Data.EnumerateArray().ToList() : new() { pedido.Data };
        int total = 0;
        foreach (var fila in filas)
        {
            await using var cmd = con.CreateCommand();
            var nombres = new List<string>();
            foreach (var prop in fila.EnumerateObject())
            {
                var col = cols.GetValueOrDefault(prop.Name);
                if (col is { ConDefault: true } && EsCeroONulo(prop.Value))
                    continue;
                nombres.Add(Citar(prop.Name));
                cmd.Parameters.AddWithValue($"p{cmd.Parameters.Count}", Valor(prop.Value, col?.Tipo));
            }
            cmd.CommandText = nombres.Count == 0
                ? $"INSERT INTO {Citar(tabla)} DEFAULT VALUES"
                : $"INSERT INTO {Citar(tabla)} ({string.Join(", ", nombres)}) VALUES ({string.Join(", ", nombres.Select((_, i) => $"@p{i}"))})";
            total += await cmd.ExecuteNonQueryAsync();
        }
        return total;
    });

    private static Task<Respuesta> Actualizar(Cambio pedido) => Ejecutar($"update {pedido.Table} by {pedido.KeyColumn}", async con =>
    {
        string tabla = Nombre(pedido.Table), clave = Nombre(pedido.KeyColumn);
        var datos = pedido.Data ?? new();
        if (!datos.TryGetValue(clave, out var valorClave))
            throw new ArgumentException($"data no trae la clave {clave}");
        var cols = await Columnas(con, tabla);
        await using var cmd = con.CreateCommand();
        var asignaciones = new List<string>();
        foreach (var (nombre, valor) in datos.Where(d => d.Key != clave))
        {
            asignaciones.Add($"{Citar(nombre)} = @p{cmd.Parameters.Count}");
            cmd.Parameters.AddWithValue($"p{cmd.Parameters.Count}", Valor(valor, cols.GetValueOrDefault(nombre)?.Tipo));
        }
        cmd.Parameters.AddWithValue("clave", Valor(valorClave, cols.GetValueOrDefault(clave)?.Tipo));
        cmd.CommandText = $"UPDATE {Citar(tabla)} SET {string.Join(", ", asignaciones)} WHERE {Citar(clave)} = @clave";
        return await cmd.ExecuteNonQueryAsync();
    });

    private static Task<Respuesta> Borrar([FromBody] Baja pedido) => Ejecutar($"delete {pedido.Table} where {pedido.KeyColumn} = {pedido.KeyValue}", async con =>
    {
        string tabla = Nombre(pedido.Table), clave = Nombre(pedido.KeyColumn);
        var cols = await Columnas(con, tabla);
        await using var cmd = con.CreateCommand();
        cmd.CommandText = $"DELETE FROM {Citar(tabla)} WHERE {Citar(clave)} = @clave";
        cmd.Parameters.AddWithValue("clave", Valor(pedido.KeyValue, cols.GetValueOrDefault(clave)?.Tipo));
        return await cmd.ExecuteNonQueryAsync();
    });

    // Runs one change in a transaction (all rows of a list insert or none) and answers as ApiResponse expects.
    private static async Task<Respuesta> Ejecutar(string resumen, Func<NpgsqlConnection, Task<int>> cambio)
    {
        Log(resumen);
        try
        {
            await using var con = await fuente.OpenConnectionAsync();
            await using var tx = await con.BeginTransactionAsync();
            int filas = await cambio(con);
            await tx.CommitAsync();
            return new Respuesta(true, "", filas);
        }
        catch (Exception ex)
        {
            Log($"  error: {ex.Message}");
            return new Respuesta(false, ex.Message, 0);
        }
    }

    private static async Task<Dictionary<string, Columna>> Columnas(NpgsqlConnection con, string tabla)
    {
        if (columnas.TryGetValue(tabla, out var cacheadas))
            return cacheadas;
        await using var cmd = new NpgsqlCommand(
            "SELECT column_name, data_type, column_default IS NOT NULL OR is_identity = 'YES' FROM information_schema.columns " +
            "WHERE table_schema = current_schema() AND table_name = @tabla", con);
        cmd.Parameters.AddWithValue("tabla", tabla);
        var cols = new Dictionary<string, Columna>();
        await using (var lector = await cmd.ExecuteReaderAsync())
            while (await lector.ReadAsync())
                cols[lector.GetString(0)] = new Columna(lector.GetString(1), lector.GetBoolean(2));
        if (cols.Count > 0)
            columnas[tabla] = cols;
        return cols;
    }

    // A JSON value as the .NET value for a column of PostgreSQL type `tipo` (data_type); no type: as ValorLibre.
    private static object Valor(JsonElement v, string? tipo)
    {
        if (v.ValueKind is JsonValueKind.Null or JsonValueKind.Undefined)
            return DBNull.Value;
        Type? destino = tipo switch
        {
            "integer" => typeof(int),
            "bigint" => typeof(long),
            "smallint" => typeof(short),
            "double precision" => typeof(double),
            "real" => typeof(float),
            "numeric" => typeof(decimal),
            "boolean" => typeof(bool),
            "text" or "character varying" or "character" => typeof(string),
            "date" or "timestamp without time zone" or "timestamp with time zone" => typeof(DateTime),
            _ => null
        };
        if (destino == null)
            return ValorLibre(v);
        if (destino == typeof(string))
            return v.ValueKind == JsonValueKind.String ? v.GetString()! : v.GetRawText();
        if (destino == typeof(DateTime))
            return Fecha(v.GetString()!) ?? throw new FormatException($"fecha no válida: {v.GetRawText()}");
        object crudo = v.ValueKind switch
        {
            JsonValueKind.String => v.GetString()!,
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            JsonValueKind.Number when destino == typeof(double) || destino == typeof(float) => v.GetDouble(),
            JsonValueKind.Number => v.GetDecimal(),
            _ => v.GetRawText()
        };
        return Convert.ChangeType(crudo, destino, CultureInfo.InvariantCulture);
    }

    // A query parameter's value, with no column to tell its type.
    private static object ValorLibre(JsonElement v) => v.ValueKind switch
    {
        JsonValueKind.Number => v.TryGetInt64(out long entero) ? entero : v.GetDouble(),
        JsonValueKind.String => Fecha(v.GetString()!) is DateTime f ? f : v.GetString()!,
        JsonValueKind.True => true,
        JsonValueKind.False => false,
        JsonValueKind.Null or JsonValueKind.Undefined => DBNull.Value,
        _ => v.GetRawText()
    };

    // An ISO date or date-time, kept as the wall-clock time it was written with (any offset is dropped).
    private static DateTime? Fecha(string texto) =>
        DateTimeOffset.TryParseExact(texto, formatosFecha, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var f)
            ? f.DateTime : null;

    private static object Salida(object valor) => valor switch
    {
        DateTime f => (f.Kind == DateTimeKind.Utc ? f.ToLocalTime() : f).ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
        DateOnly d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "T00:00:00",
        _ => valor
    };

    private static bool EsCeroONulo(JsonElement v) =>
        v.ValueKind is JsonValueKind.Null or JsonValueKind.Undefined || (v.ValueKind == JsonValueKind.Number && v.GetDouble() == 0);

    // A table or column name without one pair of surrounding double quotes, if it came with them.
    private static string Nombre(string? nombre)
    {
        string n = (nombre ?? "").Trim();
        return n.Length >= 2 && n[0] == '"' && n[^1] == '"' ? n[1..^1] : n;
    }

    private static string Citar(string nombre) => "\"" + nombre.Replace("\"", "\"\"") + "\"";

    private static void Log(string texto)
    {
        string linea = string.Join(' ', texto.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} {(linea.Length > 300 ? linea[..300] + "…" : linea)}");
    }
}
