/*
 * The client proxy of the single sign-on web service (the web reference's service class). Each
 * call returns a ReturnValue serialised by ReturnValueSerializer: its Status entry is a
 * SignOnStatusEnum name, and a successful login also carries the applications, the days before the
 * password expires, the SSO cookie and the configuration.
 */
namespace ClaimsCentre.ZendarexSSOWS {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ZendarexSSOSoap", Namespace="http://www.garvidor.co.uk/")]
    public class ZendarexSSO : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ZendarexSSO() {
            this.Url = "http://localhost/ZendarexSSO/ZendarexSSO.asmx";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.garvidor.co.uk/LoginAndRetrieveConfiguration", RequestNamespace="http://www.garvidor.co.uk/", ResponseNamespace="http://www.garvidor.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoginAndRetrieveConfiguration(string username, string companyCode, string password) {
            object[] results = this.Invoke("LoginAndRetrieveConfiguration", new object[] { username, companyCode, password });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.garvidor.co.uk/ResetPassword", RequestNamespace="http://www.garvidor.co.uk/", ResponseNamespace="http://www.garvidor.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ResetPassword(string username, string companyCode) {
            object[] results = this.Invoke("ResetPassword", new object[] { username, companyCode });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.garvidor.co.uk/ChangePassword", RequestNamespace="http://www.garvidor.co.uk/", ResponseNamespace="http://www.garvidor.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ChangePassword(string username, string companyCode, string oldPassword, string newPassword) {
            object[] results = this.Invoke("ChangePassword", new object[] { username, companyCode, oldPassword, newPassword });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.garvidor.co.uk/SendUserInfoReminder", RequestNamespace="http://www.garvidor.co.uk/", ResponseNamespace="http://www.garvidor.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendUserInfoReminder(string emailAddress) {
            object[] results = this.Invoke("SendUserInfoReminder", new object[] { emailAddress });
            return ((string)(results[0]));
        }
    }
}
