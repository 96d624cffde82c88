/*
 * The client proxy of the AllaTia update web service (the web reference's service class), with the
 * calls the client makes: sessions, the update ids of a component, update details and content in
 * parts, and the message list. Each call returns a ServiceResult; its ResultCode tells whether the
 * server did the work.
 */
namespace Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS {
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    public enum WSResultCode {
        Success,
        InvalidSession,
        NotFound,
        ServerException
    }

    public enum UpdateMethodEnum {
        Replace,
        Extract,
        Execute
    }

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AllaTiaServiceSoap", Namespace="http://tempuri.org/")]
    public class AllaTiaService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public AllaTiaService() {
            this.Url = "http://localhost/AllaTia/AllaTiaService.asmx";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OpenSession", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult OpenSession(string applicationName, string applicationVersion, string companyCode, string loginName) {
            object[] results = this.Invoke("OpenSession", new object[] { applicationName, applicationVersion, companyCode, loginName });
            return ((ServiceResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CloseSession", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult CloseSession(System.Guid sessionId) {
            object[] results = this.Invoke("CloseSession", new object[] { sessionId });
            return ((ServiceResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAvailableUpdates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult GetAvailableUpdates(System.Guid sessionId, string componentName, out System.Guid[] updateIds) {
            object[] results = this.Invoke("GetAvailableUpdates", new object[] { sessionId, componentName });
            updateIds = ((System.Guid[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUpdateDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult GetUpdateDetails(System.Guid sessionId, System.Guid updateId, out UpdateInfoDataObject updateInfo) {
            object[] results = this.Invoke("GetUpdateDetails", new object[] { sessionId, updateId });
            updateInfo = ((UpdateInfoDataObject)(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUpdateContentBinary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult GetUpdateContentBinary(System.Guid sessionId, System.Guid updateId, int partNumber, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] content) {
            object[] results = this.Invoke("GetUpdateContentBinary", new object[] { sessionId, updateId, partNumber });
            content = ((byte[])(results[1]));
            return ((ServiceResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult GetMessages(System.Guid sessionId, out ClientMessageDataObject[] messages) {
            object[] results = this.Invoke("GetMessages", new object[] { sessionId });
            messages = ((ClientMessageDataObject[])(results[1]));
            return ((ServiceResult)(results[0]));
        }
    }
}
