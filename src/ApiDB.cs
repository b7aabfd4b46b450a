/*
 * Runs database reads and writes by sending JSON over HTTP to a remote API instead of opening a
 * database connection. Every call goes through one shared HttpClient whose base address and bearer
 * token come from FuncionesDB the first time the class is used. Each query, insert, update or
 * delete first runs the connection check, which loops on a retry dialog until the server answers
 * or the user cancels. It then serializes a payload, sends it to an endpoint under api/db and
 * unwraps an ApiResponse envelope. Failures are shown in a message box and come back as null or 0
 * rather than as exceptions, so callers must check the return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Text.Json;
using System.Text;
using System.Net.Http;
namespace Lanrevan
{
    public static class ApiDB
    {
        /// <summary>
        /// One instance serves every request for the life of the process; the Authorization header
        /// is added once and then goes out with every call.
        /// </summary>
        private static readonly HttpClient client;
        /// <summary>
        /// Runs once, before the first use of any ApiDB member. If FuncionesDB.ApiUrl is not an
        /// absolute URI, the Uri constructor throws and the type initializer fails, so every later
        /// use of ApiDB throws as well.
        /// </summary>
        static ApiDB()
        {
            client = new HttpClient
            {
                BaseAddress = new Uri(FuncionesDB.ApiUrl)
            };
            client.DefaultRequestHeaders.Add("Authorization", $"Bearer {FuncionesDB.ApiToken}");
        }

        /// <summary>
        /// Posts an empty body to api/db/test. A non-2xx status gives false, and any exception
        /// (unresolved host, timeout, refused connection) is swallowed and also gives false, so
        /// this never throws.
        /// </summary>
        public static async Task<bool> ComprobarConexionAsync()
        {
            try
            {
                var response = await client.PostAsync("api/db/test", null);
                return response.IsSuccessStatusCode;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true as soon as a test succeeds. Otherwise it shows a modal dialog, and only a
        /// Cancel result ends the loop with false. Any other answer tests again, so the caller
        /// stays blocked for as long as the server is down and the user keeps retrying.
        /// </summary>
        public static async Task<bool> ComprobarConexionConReintentoAsync()
        {

            while (true)
            {
                if (await ComprobarConexionAsync())
                    return true;

                var respuesta = new frmMessageBox("Sin Conexión",
                    "No se pudo establecer conexión con el servidor. Verifique su conexión a Internet. Si Cancela este mensaje puede generar pérdida de información. Reintentar conexión al servidor?",
                    "Pregunta").ShowDialog();

                if (respuesta == System.Windows.Forms.DialogResult.Cancel)
                    return false;
            }
        }
        /// <summary>
        /// Gives default(T), which is null for reference types, both when QueryAsync failed and
        /// returned null and when it returned no rows. Only the first row of a larger result is
        /// kept.
        /// </summary>
        public static async Task<T> QueryFirstOrDefaultAsync<T>(string sql, object parameters = null)
        {
            var lista = await QueryAsync<T>(sql, parameters);
            if (lista == null || lista.Count == 0) return default;
            return lista.FirstOrDefault();
        }
        /// <summary>
        /// parameters is an object whose properties are bound as @Name in the SQL.
        /// </summary>
        public static async Task<List<T>> QueryAsync<T>(string sql, object parameters = null)
        {
            // Waits until the server is reachable, or until the user cancels the retry dialog,
            // before building the request.
            await ComprobarConexionConReintentoAsync();
            // System.Text.Json writes an object-typed member by its runtime type, so with
            // parameters new { Id = 5 } the body becomes {"sql":"…","parameters":{"Id":5}} and the
            // server binds @Id.
            var payload = new { sql, parameters };
            string jsonRequest = JsonSerializer.Serialize(payload);

            var httpContent = new StringContent(jsonRequest, Encoding.UTF8, "application/json");
            var response = await client.PostAsync("api/db/query", httpContent);
            string jsonResponse = await response.Content.ReadAsStringAsync();

            // On a non-2xx status the raw body is shown and null is returned;
            // QueryFirstOrDefaultAsync treats that the same as no rows.
            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show($"Error HTTP {response.StatusCode}: {jsonResponse}");
                return null;
            }

            var jsonOptions = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true // Hace que "data" == "Data"
            };

            // Case-insensitive matching lets lowercase keys such as success and data bind to the
            // properties of ApiResponse and of T. A body that is not valid JSON throws
            // JsonException, which is not caught here.
            var apiResult = JsonSerializer.Deserialize<ApiResponse<List<T>>>(jsonResponse, jsonOptions);

            if (apiResult == null)
            {
                MessageBox.Show("Respuesta nula.");
                return null;
            }

            // A false Success only shows Message; execution goes on, and the caller receives
            // whatever Data holds.
            if (!apiResult.Success)
                MessageBox.Show(apiResult.Message);
                    

            // A null Data becomes an empty list, so a response that parses never returns null.
            return apiResult.Data ?? new List<T>();
        }
        /// <summary>
        /// Inserts one entity and returns the AffectedRows count from the response, or 0 on a
        /// non-2xx status or a null body.
        /// </summary>
        public static async Task<int> InsertAsync<T>(string table, T entity)
        {
            await ComprobarConexionConReintentoAsync();
            // The JSON round trip turns the entity's public properties into a name-to-value
            // dictionary. The C# property names become the column names the server receives, and
            // the values stay JsonElement and are written back unchanged.
            string jsonRaw = JsonSerializer.Serialize(entity);
            var data = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonRaw);
            var payload = new
            {
                table = table,
                data = data
            };
            string jsonRequest = JsonSerializer.Serialize(payload);
            var httpContent = new StringContent(jsonRequest, Encoding.UTF8, "application/json");

            // The single and batch inserts share this endpoint; only the shape of data differs, an
            // object here and an array in the list overload.
            var response = await client.PostAsync("api/db/insert", httpContent);
            string jsonResponse = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show(jsonResponse);
                return 0;
            }


            // Only AffectedRows is read from the envelope; a body that deserializes to null gives
            // 0.
            var result = JsonSerializer.Deserialize<ApiResponse>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            return result?.AffectedRows ?? 0;
        }

        /// <summary>
        /// A List&lt;T&gt; argument binds to this overload rather than to the single-entity one
        /// because it is more specific. All rows go in a single request, an empty list sends data
        /// as [], and a null list throws from Select before anything is sent.
        /// </summary>
        public static async Task<int> InsertAsync<T>(string table, List<T> entities)
        {
            await ComprobarConexionConReintentoAsync();
            var dataList = entities
                .Select(entity =>
                {
                    string jsonRaw = JsonSerializer.Serialize(entity);
                    return JsonSerializer.Deserialize<Dictionary<string, object>>(jsonRaw);
                })
                .ToList();

            var payload = new
            {
                table = table,
                data = dataList
            };

            string jsonRequest = JsonSerializer.Serialize(payload);
            var httpContent = new StringContent(jsonRequest, Encoding.UTF8, "application/json");

            var response = await client.PostAsync("api/db/insert", httpContent);
            string jsonResponse = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show(jsonResponse);
                return 0;

            }

            var result = JsonSerializer.Deserialize<ApiResponse>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            return result?.AffectedRows ?? 0;
        }

        /// <summary>
        /// The whole entity, including the key property, travels in data. keyColumn only names
        /// which of those entries identifies the row.
        /// </summary>
        public static async Task<int> UpdateAsync<T>(string table, string keyColumn, T entity)
        {
            await ComprobarConexionConReintentoAsync();
            string jsonRaw = JsonSerializer.Serialize(entity);
            var data = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonRaw);

            var payload = new
            {
                table = table,
                keyColumn = keyColumn,
                data = data
            };

            string jsonRequest = JsonSerializer.Serialize(payload);
            var httpContent = new StringContent(jsonRequest, Encoding.UTF8, "application/json");

            var response = await client.PutAsync("api/db/update", httpContent);
            string jsonResponse = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show(jsonResponse);
                return 0;
            }

            var result = JsonSerializer.Deserialize<ApiResponse>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            return result?.AffectedRows ?? 0;
        }

        public static async Task<int> DeleteAsync(string table, string keyColumn, object keyValue)
        {
            await ComprobarConexionConReintentoAsync();
            var payload = new
            {
                table = table,
                keyColumn = keyColumn,
                keyValue = keyValue
            };

            string jsonRequest = JsonSerializer.Serialize(payload);

            // HttpClient.DeleteAsync takes no body, so the request message is built by hand to
            // carry the JSON payload with the DELETE.
            var request = new HttpRequestMessage(HttpMethod.Delete, "api/db/delete");
            request.Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json");

            var response = await client.SendAsync(request);
            string jsonResponse = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show(jsonResponse);
                return 0;
            }

            var result = JsonSerializer.Deserialize<ApiResponse>(jsonResponse, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });

            return result?.AffectedRows ?? 0;
        }
    }
    /// <summary>
    /// Shape of a query body: SQL text plus named parameter values.
    /// </summary>
    public class QueryRequest
    {
        public string Sql { get; set; } = string.Empty;
        public Dictionary<string, object> Parameters { get; set; }
    }

    public class InsertRequest
    {
        public string Table { get; set; } = string.Empty;
        public Dictionary<string, object> Data { get; set; }
    }
    public class UpdateRequest
    {
        public string Table { get; set; } = string.Empty;
        public string KeyColumn { get; set; } = string.Empty;
        public Dictionary<string, object> Data { get; set; }
    }
    public class DeleteRequest
    {
        public string Table { get; set; } = string.Empty;
        public string KeyColumn { get; set; } = string.Empty;
        public object KeyValue { get; set; } = null;
    }

    /// <summary>
    /// Envelope for query responses: Data holds the rows, and Message is what QueryAsync shows when
    /// Success is false.
    /// </summary>
    public class ApiResponse<T>
    {
        public bool Success { get; set; }
        public T Data { get; set; }
        public string Message { get; set; } // usado para error
    }
    /// <summary>
    /// Envelope for write responses; AffectedRows is the count the insert, update and delete
    /// methods return.
    /// </summary>
    public class ApiResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; } = "";
        public int AffectedRows { get; set; }
    }

}
