// Stand-in for AFIP's homologation web services, on this machine: WSAA (POST /wsaa/LoginCms, the access ticket) and
// WSFEv1 (POST /wsfev1/service.asmx: FECompUltimoAutorizado, FECAESolicitar), SOAP 1.1 as the real ones.
// WSAA verifies the CMS signature against the test CA that scripts/certificado.sh makes (Certificado/ca.crt beside
// this project, or --LANREVAN_AFIP_CA), checks the service and the times, and issues a 12-hour ticket; like WSAA it
// refuses another while one is valid. The token carries the certificate's CUIT and the expiry, the sign is an HMAC of
// the token with a key of this process. WSFEv1 keeps the receipts it authorised (so the last number per CUIT, point of
// sale and type) in a file beside it, one per database served (Afip-<database>.txt), read at start, so they outlast a
// restart as AFIP's do; it checks each request and answers with a CAE, or with Errors and Observaciones.
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Servidor;

public static class Afip
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Fe = "http://ar.gov.afip.dif.FEV1/",
        Wsaa = "http://wsaa.view.sua.dvadac.desein.afip.gov";
    static readonly byte[] clave = RandomNumberGenerator.GetBytes(32);
    static readonly object bloqueo = new();
    static readonly Dictionary<string, DateTime> tickets = new(); // certificate and service → expiry of its ticket
    static readonly HashSet<(long Cuit, int PtoVta, int Tipo, long Nro)> autorizados = new();
    static string archivo = "";

    public static void Map(WebApplication app)
    {
        string ca = app.Configuration["LANREVAN_AFIP_CA"] ?? Path.Combine(AppContext.BaseDirectory, "../../../Certificado/ca.crt");
        archivo = Path.Combine(AppContext.BaseDirectory, $"Afip-{new Npgsql.NpgsqlConnectionStringBuilder(Ajustes.Postgres).Database}.txt");
        if (File.Exists(archivo))
            foreach (long[] c in File.ReadAllLines(archivo).Select(l => l.Split(' ').Select(long.Parse).ToArray()))
                autorizados.Add((c[0], (int)c[1], (int)c[2], c[3]));
        app.MapPost("/wsaa/LoginCms", async (HttpContext ctx) => { return LoginCms(await Leer(ctx), ca); });
        app.MapPost("/wsfev1/service.asmx", async (HttpContext ctx) =>
        {
            var op = (await Leer(ctx)).Root!.Element(Soap + "Body")!.Elements().First();
            string nombre = op.Name.LocalName;
            string? error = Autenticar(op.Element(Fe + "Auth"), out long cuit);
            object?[]? resultado = nombre switch
            {
                "FECompUltimoAutorizado" => error != null ? [Errores("Errors", "Err", [(600, error)])]
                    : [E("PtoVta", V(op, "PtoVta")), E("CbteTipo", V(op, "CbteTipo")), E("CbteNro", Ultimo(cuit, (int)N(op, "PtoVta"), (int)N(op, "CbteTipo")))],
                "FECAESolicitar" => error != null ? [Errores("Errors", "Err", [(600, error)])] : Solicitar(op.Element(Fe + "FeCAEReq"), cuit),
                _ => null
            };
            return resultado == null ? Falla("soap:Client", "Método desconocido: " + nombre)
                : Sobre(E(nombre + "Response", E(nombre + "Result", resultado)));
        });
    }

    static IResult LoginCms(XDocument pedido, string rutaCa)
    {
        var cms = new SignedCms();
        try
        {
            cms.Decode(Convert.FromBase64String(pedido.Descendants().First(e => e.Name.LocalName == "in0").Value));
            cms.CheckSignature(true);
        }
        catch (Exception) { return Falla("cms.sign.invalid", "Firma inválida o algoritmo no soportado"); }
        var cert = cms.SignerInfos[0].Certificate!;
        using var cadena = new X509Chain();
        cadena.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        cadena.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        cadena.ChainPolicy.CustomTrustStore.Add(X509CertificateLoader.LoadCertificateFromFile(rutaCa));
        if (!cadena.Build(cert)) return Falla("cms.cert.untrusted", "Certificado no emitido por AC de confianza");
        var cuit = Regex.Match(cert.Subject, @"CUIT (\d{11})");
        if (!cuit.Success) return Falla("cms.cert.invalid", "El certificado no informa un CUIT (SERIALNUMBER)");

        string servicio;
        DateTimeOffset generado, vence, ahora = DateTimeOffset.Now;
        try
        {
            var tra = XElement.Parse(Encoding.UTF8.GetString(cms.ContentInfo.Content));
            servicio = (string)tra.Element("service")!;
            generado = DateTimeOffset.Parse((string)tra.Element("header")!.Element("generationTime")!, CultureInfo.InvariantCulture);
            vence = DateTimeOffset.Parse((string)tra.Element("header")!.Element("expirationTime")!, CultureInfo.InvariantCulture);
        }
        catch (Exception) { return Falla("xml.bad", "No se ha podido interpretar el XML contra el SCHEMA"); }
        if (servicio != "wsfe") return Falla("wsn.unavailable", "El servicio informado no se encuentra disponible: " + servicio);
        if (generado > ahora.AddMinutes(5)) return Falla("xml.generationTime.invalid", "generationTime posee formato o dato inválido");
        if (vence < ahora || vence - generado > TimeSpan.FromDays(1)) return Falla("xml.expirationTime.invalid", "expirationTime posee formato o dato inválido");

        var expira = ahora.AddHours(12);
        lock (bloqueo)
        {
            if (tickets.TryGetValue(cert.Subject + "|" + servicio, out var anterior) && anterior > ahora.DateTime)
                return Falla("coe.alreadyAuthenticated", "El CEE ya posee un TA valido para el acceso al WSN solicitado");
            tickets[cert.Subject + "|" + servicio] = expira.DateTime;
        }
        var sso = new XElement("sso", new XElement("id", new XAttribute("exp_time", expira.ToUnixTimeSeconds())),
            new XElement("login", new XAttribute("service", servicio), new XAttribute("uid", cert.Subject),
                new XElement("relation", new XAttribute("key", cuit.Groups[1].Value))));
        string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(sso.ToString(SaveOptions.DisableFormatting)));
        var ticket = new XElement("loginTicketResponse", new XAttribute("version", "1.0"),
            new XElement("header", new XElement("source", "CN=wsaahomo, O=AFIP, C=AR, SERIALNUMBER=CUIT 33693450239"),
                new XElement("destination", cert.Subject), new XElement("uniqueId", RandomNumberGenerator.GetInt32(int.MaxValue)),
                new XElement("generationTime", ahora.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture)),
                new XElement("expirationTime", expira.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture))),
            new XElement("credentials", new XElement("token", token), new XElement("sign", Firmar(token))));
        return Sobre(new XElement(Wsaa + "loginCmsResponse",
            new XElement(Wsaa + "loginCmsReturn", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + ticket)));
    }

    // null when Auth carries a ticket this stand-in issued, still valid, for a CUIT the certificate represents.
    static string? Autenticar(XElement? auth, out long cuit)
    {
        cuit = N(auth, "Cuit");
        string token = V(auth, "Token");
        if (token == "" || V(auth, "Sign") != Firmar(token))
            return "ValidacionDeToken: Error al verificar hash: VerificacionDeHash: El token o la firma no son validos";
        var sso = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(token)));
        if (DateTimeOffset.FromUnixTimeSeconds((long)sso.Element("id")!.Attribute("exp_time")!) < DateTimeOffset.Now)
            return "ValidacionDeToken: No validaron las fechas del token GenTime, ExpTime, NowUTC: el token ha expirado";
        if ((string)sso.Element("login")!.Element("relation")!.Attribute("key")! != cuit.ToString())
            return "ValidacionDeToken: No aparecio CUIT en lista de relaciones: " + cuit;
        return null;
    }

    static object?[] Solicitar(XElement? req, long cuit)
    {
        var cab = req?.Element(Fe + "FeCabReq");
        var det = req?.Element(Fe + "FeDetReq")?.Element(Fe + "FECAEDetRequest");
        int pto = (int)N(cab, "PtoVta"), tipo = (int)N(cab, "CbteTipo"), docTipo = (int)N(det, "DocTipo");
        long desde = N(det, "CbteDesde"), docNro = N(det, "DocNro"), condicion = N(det, "CondicionIVAReceptorId");
        double total = D(det, "ImpTotal"), neto = D(det, "ImpNeto"), iva = D(det, "ImpIVA");
        string clase = tipo switch { 1 or 2 or 3 => "A", 6 or 7 or 8 => "B", 11 or 12 or 13 => "C", _ => "" };
        var errores = new List<(int, string)>();
        var obs = new List<(int, string)>();
        lock (bloqueo)
        {
            if (clase == "")
                errores.Add((10007, "El campo CbteTipo contiene un valor no permitido. Consultar metodo FEParamGetTiposCbte."));
            if (N(cab, "CantReg") != 1 || det == null || desde != N(det, "CbteHasta") || desde != Ultimo(cuit, pto, tipo) + 1)
                errores.Add((10016, "El numero o fecha del comprobante no se corresponde con el proximo a autorizar. Consultar metodo FECompUltimoAutorizado."));
            if (Math.Abs(total - (D(det, "ImpTotConc") + neto + D(det, "ImpOpEx") + D(det, "ImpTrib") + iva)) > 0.005)
                errores.Add((10048, "El campo 'Importe Total' ImpTotal, debe ser igual a la suma de ImpTotConc + ImpNeto + ImpOpEx + ImpTrib + ImpIVA."));

            var alicuotas = det?.Element(Fe + "Iva")?.Elements(Fe + "AlicIva").ToList() ?? [];
            if (clase == "C" && (alicuotas.Count > 0 || iva != 0))
                obs.Add((10071, "Para comprobantes tipo C el objeto IVA no debe informarse y ImpIVA debe ser 0."));
            else if (clase != "C" && neto > 0 && alicuotas.Count == 0)
                obs.Add((10070, "Si ImpNeto es mayor a 0 el objeto IVA es obligatorio."));
            foreach (var a in alicuotas)
            {
                double tasa = N(a, "Id") switch { 3 => 0, 4 => 0.105, 5 => 0.21, 6 => 0.27, 8 => 0.05, 9 => 0.025, _ => -1 };
                if (tasa < 0 || Math.Abs(D(a, "BaseImp") * tasa - D(a, "Importe")) > 0.01)
                    obs.Add((10051, $"La alicuota de IVA Id {N(a, "Id")} no es valida o su Importe no corresponde a BaseImp por la tasa. Consultar metodo FEParamGetTiposIva."));
            }
            if (alicuotas.Count > 0 && (Math.Abs(alicuotas.Sum(a => D(a, "Importe")) - iva) > 0.005 || Math.Abs(alicuotas.Sum(a => D(a, "BaseImp")) - neto) > 0.005))
                obs.Add((10018, "La suma de los Importe y BaseImp de las alicuotas (AlicIva) debe ser igual a ImpIVA e ImpNeto."));

            if (clase == "A" && docTipo != 80)
                obs.Add((10013, "Para comprobantes clase A el campo DocTipo debe ser igual a 80 (CUIT)."));
            else if (docTipo == 80 && !CuitValido(docNro))
                obs.Add((10015, $"El campo DocNro {docNro} no es un CUIT valido: el digito verificador no corresponde."));
            else if (docTipo == 96 && docNro is < 1 or > 99_999_999)
                obs.Add((10015, $"El campo DocNro {docNro} no es un DNI valido."));
            // Consumidor final without a document, up to the amount above which the receiver must be identified.
            else if (docTipo == 99 && (docNro != 0 || total >= 10_000_000))
                obs.Add((10015, "Con DocTipo 99 (Consumidor Final) DocNro debe ser 0 y el importe total menor a $ 10.000.000."));
            else if (docTipo is not (80 or 86 or 96 or 99))
                obs.Add((10015, "El campo DocTipo no es valido. Consultar metodo FEParamGetTiposDoc."));

            long[] permitidas = clase switch { "A" => [1, 6, 13, 16], "B" => [4, 5, 7, 8, 9, 10, 15], _ => [1, 4, 5, 6, 7, 8, 9, 10, 13, 15, 16] };
            if (!permitidas.Contains(condicion))
                obs.Add((10243, "El campo CondicionIVAReceptorId no es valido para la clase de comprobante informado. Consultar metodo FEParamGetCondicionIvaReceptor."));

            if (tipo is 2 or 3 or 7 or 8 or 12 or 13)
            {
                var asoc = det?.Element(Fe + "CbtesAsoc")?.Element(Fe + "CbteAsoc");
                long cuitAsoc = V(asoc, "Cuit") == "" ? cuit : N(asoc, "Cuit");
                if (asoc == null || !autorizados.Contains((cuitAsoc, (int)N(asoc, "PtoVta"), (int)N(asoc, "Tipo"), N(asoc, "Nro"))))
                    obs.Add((10153, "El comprobante asociado informado en CbtesAsoc no existe o no se encuentra autorizado."));
            }

            string resultado = errores.Count == 0 && obs.Count == 0 ? "A" : "R";
            string fecha = V(det, "CbteFch"), cae = "", vencimiento = "";
            if (resultado == "A")
            {
                autorizados.Add((cuit, pto, tipo, desde));
                File.AppendAllText(archivo, $"{cuit} {pto} {tipo} {desde}\n");
                cae = RandomNumberGenerator.GetInt32(70_000_000, 80_000_000) + RandomNumberGenerator.GetInt32(1_000_000).ToString("000000");
                vencimiento = (fecha == "" ? DateTime.Today : DateTime.ParseExact(fecha, "yyyyMMdd", CultureInfo.InvariantCulture)).AddDays(10).ToString("yyyyMMdd");
            }
            return [
                E("FeCabResp", E("Cuit", cuit), E("PtoVta", pto), E("CbteTipo", tipo), E("FchProceso", DateTime.Now.ToString("yyyyMMddHHmmss")),
                    E("CantReg", 1), E("Resultado", resultado), E("Reproceso", "N")),
                E("FeDetResp", E("FECAEDetResponse", E("Concepto", V(det, "Concepto")), E("DocTipo", docTipo), E("DocNro", docNro),
                    E("CbteDesde", desde), E("CbteHasta", V(det, "CbteHasta")), E("CbteFch", fecha), E("Resultado", resultado),
                    obs.Count > 0 ? Errores("Observaciones", "Obs", obs) : null, E("CAE", cae), E("CAEFchVto", vencimiento))),
                errores.Count > 0 ? Errores("Errors", "Err", errores) : null];
        }
    }

    static long Ultimo(long cuit, int pto, int tipo) =>
        autorizados.Where(c => c.Cuit == cuit && c.PtoVta == pto && c.Tipo == tipo).Select(c => c.Nro).DefaultIfEmpty(0).Max();

    static bool CuitValido(long cuit)
    {
        string s = cuit.ToString();
        if (s.Length != 11) return false;
        int suma = 0;
        for (int i = 0; i < 10; i++) suma += (s[i] - '0') * ("5432765432"[i] - '0');
        int dv = 11 - suma % 11;
        return (dv == 11 ? 0 : dv) == s[10] - '0';
    }

    static string Firmar(string token) => Convert.ToBase64String(HMACSHA256.HashData(clave, Encoding.ASCII.GetBytes(token)));
    static XElement E(string nombre, params object?[] contenido) => new(Fe + nombre, contenido);
    static XElement Errores(string lista, string item, List<(int Code, string Msg)> errores) =>
        E(lista, errores.Select(e => E(item, E("Code", e.Code), E("Msg", e.Msg))));
    static string V(XElement? e, string nombre) => (string?)e?.Element(Fe + nombre) ?? "";
    static long N(XElement? e, string nombre) => long.TryParse(V(e, nombre), out long n) ? n : 0;
    static double D(XElement? e, string nombre) => double.TryParse(V(e, nombre), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;

    static async Task<XDocument> Leer(HttpContext ctx) => await XDocument.LoadAsync(ctx.Request.Body, LoadOptions.None, ctx.RequestAborted);

    static IResult Sobre(XElement cuerpo, int estado = 200) => Results.Content(
        new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", cuerpo))
            .ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", Encoding.UTF8, estado);

    static IResult Falla(string codigo, string mensaje) => Sobre(new XElement(Soap + "Fault",
        new XElement("faultcode", new XAttribute(XNamespace.Xmlns + "ns1", "http://xml.apache.org/axis/"), codigo.Contains(':') ? codigo : "ns1:" + codigo),
        new XElement("faultstring", mensaje)), 500);
}
