using System;
using System.Globalization;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Lanrevan.WSFEHOMO
{
    /// <summary>
    /// Login to AFIP's WSAA: an access ticket request for one service, signed as CMS with the
    /// certificate, is sent to LoginCms; the answer carries the token, the sign and the expiry.
    /// The last ticket obtained is kept in the static Tok, Sig and Vencimiento.
    /// </summary>
    public class LoginClass
    {
        public static string Tok;
        public static string Sig;
        public static DateTime Vencimiento;

        public string Token;
        public string Sign;
        public X509Certificate2 certificado;
        private readonly string servicio;
        private readonly string urlWsaa;

        public LoginClass(string servicio, string urlWsaa, string rutaCertificadoPfx, string clave)
        {
            this.servicio = servicio;
            this.urlWsaa = urlWsaa;
            certificado = new X509Certificate2(rutaCertificadoPfx, clave);
        }

        /// <summary>
        /// Asks WSAA for a ticket. On any failure (no answer, a refusal, a bad reply) Token stays null.
        /// </summary>
        public void hacerLogin()
        {
            try
            {
                DateTime ahora = DateTime.Now;
                string tra = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><loginTicketRequest version=\"1.0\"><header><uniqueId>"
                    + (ahora.Ticks / TimeSpan.TicksPerSecond % uint.MaxValue) + "</uniqueId><generationTime>" + Fecha(ahora.AddMinutes(-10))
                    + "</generationTime><expirationTime>" + Fecha(ahora.AddMinutes(10)) + "</expirationTime></header><service>"
                    + servicio + "</service></loginTicketRequest>";

                var cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(tra)));
                cms.ComputeSignature(new CmsSigner(certificado) { IncludeOption = X509IncludeOption.EndCertOnly });

                var wsaa = new LoginCms { Url = urlWsaa };
                var respuesta = new XmlDocument();
                respuesta.LoadXml(wsaa.loginCms(Convert.ToBase64String(cms.Encode())));

                string token = respuesta.SelectSingleNode("//credentials/token").InnerText;
                string sign = respuesta.SelectSingleNode("//credentials/sign").InnerText;
                Vencimiento = XmlConvert.ToDateTime(respuesta.SelectSingleNode("//header/expirationTime").InnerText, XmlDateTimeSerializationMode.Local);
                Tok = Token = token;
                Sig = Sign = sign;
            }
            catch (Exception)
            {
                Token = null;
            }
        }

        private static string Fecha(DateTime fecha)
        {
            return fecha.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
        }

        /// <summary>WSAA's LoginCms operation (SOAP 1.1, document/literal).</summary>
        [WebServiceBinding(Name = "LoginCmsSoapBinding", Namespace = Ns)]
        private class LoginCms : SoapHttpClientProtocol
        {
            private const string Ns = "http://wsaa.view.sua.dvadac.desein.afip.gov";

            [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
            [return: XmlElement("loginCmsReturn")]
            public string loginCms(string in0)
            {
                return (string)Invoke("loginCms", new object[] { in0 })[0];
            }
        }
    }
}
