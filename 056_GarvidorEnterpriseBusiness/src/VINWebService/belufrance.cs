/*
 * The client proxy of the VIN web service (the web reference's service class that Reference.cs
 * lacks): GetVinResult sends the user, password, VIN and the country and language codes, and
 * returns the service's Vinresult.
 */
namespace Garvidor.Enterprise.Business.VINWebService
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "belufranceSoap", Namespace = "http://vehicle-id.example/")]
    public class belufrance : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vehicle-id.example/GetVinResult", RequestNamespace = "http://vehicle-id.example/", ResponseNamespace = "http://vehicle-id.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Vinresult GetVinResult(string username, string password, string vin, string cc, string lc)
        {
            object[] results = this.Invoke("GetVinResult", new object[] { username, password, vin, cc, lc });
            return ((Vinresult)(results[0]));
        }
    }

    public class GetVinResultCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetVinResultCompletedEventArgs(System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}
