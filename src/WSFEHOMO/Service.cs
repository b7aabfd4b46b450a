// PLACEHOLDER (build issue): the AFIP issue replaces this with the WSFEv1 SOAP proxy.
using System.Security.Cryptography.X509Certificates;

namespace Lanrevan.WSFEHOMO
{
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public FERecuperaLastCbteResponse FECompUltimoAutorizado(FEAuthRequest Auth, int PtoVta, int CbteTipo) { throw new System.NotImplementedException(); }
        public FECAEResponse FECAESolicitar(FEAuthRequest Auth, FECAERequest FeCAEReq) { throw new System.NotImplementedException(); }
    }
    public class FEAuthRequest { public long Cuit; public string Sign; public string Token; }
    public class FECAERequest { public FECAECabRequest FeCabReq; public FECAEDetRequest[] FeDetReq; }
    public class FECAECabRequest { public int CantReg; public int PtoVta; public int CbteTipo; }
    public class FECAEDetRequest { public int Concepto, DocTipo, CondicionIVAReceptorId; public bool CondicionIVAReceptorIdSpecified, MonCotizSpecified; public long DocNro, CbteDesde, CbteHasta; public string CbteFch, MonId, CanMisMonExt; public double ImpTotal, ImpTotConc, ImpNeto, ImpOpEx, ImpTrib, ImpIVA, MonCotiz; public CbteAsoc[] CbtesAsoc; public AlicIva[] Iva; }
    public class CbteAsoc { public int Tipo, PtoVta; public string Cuit; public long Nro; }
    public class AlicIva { public int Id; public double BaseImp, Importe; }
    public class FERecuperaLastCbteResponse { public int CbteNro; }
    public class Err { public int Code; public string Msg; }
    public class FECAEResponse { public FECAECabResponse FeCabResp; public FECAEDetResponse[] FeDetResp; public Err[] Errors; public Err[] Events; }
    public class FECAECabResponse { public string Resultado; }
    public class FECAEDetResponse { public string CAE, CAEFchVto; public Err[] Observaciones; }
    public class LoginClass
    {
        public static string Tok, Sig;
        public static System.DateTime Vencimiento;
        public string Token, Sign;
        public X509Certificate2 certificado;
        public LoginClass(string servicio, string urlWsaa, string rutaCertificado, string clave) { }
        public void hacerLogin() { }
    }
}
