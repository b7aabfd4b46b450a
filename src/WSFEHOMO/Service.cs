// Client of AFIP's WSFEv1 web service (electronic invoices), written from its public interface
// (namespace http://ar.gov.afip.dif.FEV1/, SOAP 1.1, document/literal). Only the two methods and
// the members the program uses are here; elements keep the order of the service's schema.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lanrevan.WSFEHOMO
{
    /// <summary>
    /// No Url is set in this class, so the caller assigns it before the first call. Invoke
    /// serializes the arguments into a SOAP request and deserializes the answer.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = Service.Ns)]
    public class Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// Every SoapDocumentMethod and XmlType below uses this one namespace, so the request, the
        /// response and all nested elements are qualified with it. Changing it changes the names
        /// the service sees and reads back.
        /// </summary>
        public const string Ns = "http://ar.gov.afip.dif.FEV1/";

        /// <summary>
        /// The SOAPAction is the namespace plus the method name. Wrapped style puts the parameters
        /// inside one element named after the method, so the parameter names Auth, PtoVta and
        /// CbteTipo become the element names sent. Renaming them changes the XML.
        /// </summary>
        [SoapDocumentMethod(Ns + "FECompUltimoAutorizado", RequestNamespace = Ns, ResponseNamespace = Ns,
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public FERecuperaLastCbteResponse FECompUltimoAutorizado(FEAuthRequest Auth, int PtoVta, int CbteTipo)
        {
            // Invoke finds these attributes through the method name passed in, so that name must
            // match the C# method name. Element 0 of the result is the return value.
            return (FERecuperaLastCbteResponse)Invoke("FECompUltimoAutorizado", new object[] { Auth, PtoVta, CbteTipo })[0];
        }

        [SoapDocumentMethod(Ns + "FECAESolicitar", RequestNamespace = Ns, ResponseNamespace = Ns,
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public FECAEResponse FECAESolicitar(FEAuthRequest Auth, FECAERequest FeCAEReq)
        {
            // Same pattern as above. The parameter name FeCAEReq becomes the element name sent.
            return (FECAEResponse)Invoke("FECAESolicitar", new object[] { Auth, FeCAEReq })[0];
        }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FEAuthRequest
    {
        /// <summary>
        /// Once one member of a type has Order, XmlSerializer requires Order on every serialized
        /// member of that type.
        /// </summary>
        [XmlElement(Order = 0)] public string Token { get; set; }
        [XmlElement(Order = 1)] public string Sign { get; set; }
        /// <summary>
        /// A long, so an 11-digit CUIT fits. Even 20,000,000,000 exceeds the int maximum of
        /// 2,147,483,647.
        /// </summary>
        [XmlElement(Order = 2)] public long Cuit { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAERequest
    {
        [XmlElement(Order = 0)] public FECAECabRequest FeCabReq { get; set; }
        /// <summary>
        /// Written as a FeDetReq wrapper element with one FECAEDetRequest element per array item.
        /// </summary>
        [XmlArray(Order = 1)] public FECAEDetRequest[] FeDetReq { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAECabRequest
    {
        /// <summary>
        /// Int fields have no Specified partner, so they are always written, even when they are 0.
        /// </summary>
        [XmlElement(Order = 0)] public int CantReg { get; set; }
        [XmlElement(Order = 1)] public int PtoVta { get; set; }
        [XmlElement(Order = 2)] public int CbteTipo { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAEDetRequest
    {
        [XmlElement(Order = 0)] public int Concepto { get; set; }
        [XmlElement(Order = 1)] public int DocTipo { get; set; }
        [XmlElement(Order = 2)] public long DocNro { get; set; }
        [XmlElement(Order = 3)] public long CbteDesde { get; set; }
        [XmlElement(Order = 4)] public long CbteHasta { get; set; }
        [XmlElement(Order = 5)] public string CbteFch { get; set; }
        /// <summary>
        /// XmlSerializer writes doubles in invariant form with a dot decimal separator, whatever
        /// the Windows locale is.
        /// </summary>
        [XmlElement(Order = 6)] public double ImpTotal { get; set; }
        [XmlElement(Order = 7)] public double ImpTotConc { get; set; }
        [XmlElement(Order = 8)] public double ImpNeto { get; set; }
        [XmlElement(Order = 9)] public double ImpOpEx { get; set; }
        [XmlElement(Order = 10)] public double ImpTrib { get; set; }
        [XmlElement(Order = 11)] public double ImpIVA { get; set; }
        [XmlElement(Order = 12)] public string MonId { get; set; }
        [XmlElement(Order = 13)] public double MonCotiz { get; set; }
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus Specified with that member. When
        /// the bool is false, MonCotiz is left out of the XML. XmlIgnore keeps the flag itself from
        /// being sent.
        /// </summary>
        [XmlIgnore] public bool MonCotizSpecified { get; set; }
        /// <summary>
        /// A null string is left out of the XML, so optional text needs no Specified flag.
        /// </summary>
        [XmlElement(Order = 14)] public string CanMisMonExt { get; set; }
        [XmlElement(Order = 15)] public int CondicionIVAReceptorId { get; set; }
        /// <summary>
        /// The Id is sent only when this flag is true. Otherwise the element is omitted, even if
        /// CondicionIVAReceptorId holds a value.
        /// </summary>
        [XmlIgnore] public bool CondicionIVAReceptorIdSpecified { get; set; }
        /// <summary>
        /// A null array is left out. An empty array still writes an empty CbtesAsoc element.
        /// </summary>
        [XmlArray(Order = 16)] public CbteAsoc[] CbtesAsoc { get; set; }
        /// <summary>
        /// With no XmlArrayItem name, each item is named after its type: AlicIva here and CbteAsoc
        /// above.
        /// </summary>
        [XmlArray(Order = 17)] public AlicIva[] Iva { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class CbteAsoc
    {
        [XmlElement(Order = 0)] public int Tipo { get; set; }
        [XmlElement(Order = 1)] public int PtoVta { get; set; }
        [XmlElement(Order = 2)] public long Nro { get; set; }
        /// <summary>
        /// A string here, unlike FEAuthRequest.Cuit. A null value leaves the element out.
        /// </summary>
        [XmlElement(Order = 3)] public string Cuit { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class AlicIva
    {
        [XmlElement(Order = 0)] public int Id { get; set; }
        [XmlElement(Order = 1)] public double BaseImp { get; set; }
        [XmlElement(Order = 2)] public double Importe { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FERecuperaLastCbteResponse
    {
        /// <summary>
        /// XmlSerializer skips answer elements that have no member here, so only CbteNro is kept.
        /// It stays 0 if the answer lacks it.
        /// </summary>
        public int CbteNro { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAEResponse
    {
        public FECAECabResponse FeCabResp { get; set; }
        public FECAEDetResponse[] FeDetResp { get; set; }
        /// <summary>
        /// The service sends these items as Evt elements. Errors has no item name, so its items are
        /// read as Err elements.
        /// </summary>
        [XmlArrayItem("Evt")] public Err[] Events { get; set; }
        /// <summary>
        /// Stays null when the answer has no Errors element.
        /// </summary>
        public Err[] Errors { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAECabResponse
    {
        public string Resultado { get; set; }
    }

    [XmlType(Namespace = Service.Ns)]
    public class FECAEDetResponse
    {
        /// <summary>
        /// Items arrive as Obs elements. The list stays null when the answer has none.
        /// </summary>
        [XmlArrayItem("Obs")] public Err[] Observaciones { get; set; }
        /// <summary>
        /// CAE and CAEFchVto stay null when the answer omits them.
        /// </summary>
        public string CAE { get; set; }
        public string CAEFchVto { get; set; }
    }

    /// <summary>An error, event or observation of the answer (Err, Evt and Obs share this shape).</summary>
    [XmlType(Namespace = Service.Ns)]
    public class Err
    {
        public int Code { get; set; }
        public string Msg { get; set; }
    }
}
