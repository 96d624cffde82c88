/*
 * The client proxy of the salvage partner's order web service (the web reference that SalvageService
 * uses): Availability, Reserve and Cancel each send the company's credentials and a message envelope,
 * and return the partner's answer, an error code and an envelope of salvage parts.
 */
namespace Garvidor.Enterprise.Business.ZendarexSalvage
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "ZendarexOrderServiceSoap", Namespace = "http://salvage-partner.example/")]
    public class ZendarexOrderService : SoapHttpClientProtocol
    {
        [SoapDocumentMethodAttribute("http://salvage-partner.example/Availability", RequestNamespace = "http://salvage-partner.example/", ResponseNamespace = "http://salvage-partner.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetDataResult Availability(CredentialsInfo credentials, string msgEnvelope)
        {
            return (GetDataResult)this.Invoke("Availability", new object[] { credentials, msgEnvelope })[0];
        }

        [SoapDocumentMethodAttribute("http://salvage-partner.example/Reserve", RequestNamespace = "http://salvage-partner.example/", ResponseNamespace = "http://salvage-partner.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetDataResult Reserve(CredentialsInfo credentials, string msgEnvelope)
        {
            return (GetDataResult)this.Invoke("Reserve", new object[] { credentials, msgEnvelope })[0];
        }

        [SoapDocumentMethodAttribute("http://salvage-partner.example/Cancel", RequestNamespace = "http://salvage-partner.example/", ResponseNamespace = "http://salvage-partner.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetDataResult Cancel(CredentialsInfo credentials, string msgEnvelope)
        {
            return (GetDataResult)this.Invoke("Cancel", new object[] { credentials, msgEnvelope })[0];
        }
    }

    [XmlTypeAttribute(Namespace = "http://salvage-partner.example/")]
    public class CredentialsInfo
    {
        public string CompanyCode { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
    }

    [XmlTypeAttribute(Namespace = "http://salvage-partner.example/")]
    public class GetDataResult
    {
        public int ErrorCode { get; set; }
        public string MessageEnvelope { get; set; }
    }
}
