/*
 * Client-side SOAP proxy for the remote ticket-writing operation. It sends ten string arguments as
 * one wrapped document/literal request and turns the reply into a result code and a message. Calls
 * can run blocking, or as a Begin/End pair that uses the same request shape. The constructor only
 * supplies a local default address, so callers set Url before calling.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Garvidor.Architectural.Services.Ticketing.TicketingWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TicketingSoap", Namespace="http://www.garvidor.co.uk/")]
    public class Ticketing : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Default endpoint; WebServiceTicketProvider overwrites it with the resolved address
        /// before every call.
        /// </summary>
        public Ticketing() {
            this.Url = "http://localhost/ticketing/Ticketing.asmx";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.garvidor.co.uk/WriteTicket", RequestNamespace="http://www.garvidor.co.uk/", ResponseNamespace="http://www.garvidor.co.uk/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TicketServiceReturn WriteTicket(string companyId, string companyDescription, string userId, string userDescription, string accountCode, string groupId, string applicationName, string systemAction, string countryCode, string ticketData) {
            // The array order is the order of the request elements, so it must match the
            // operation's parameter order; results[0] holds the deserialized response body.
            object[] results = this.Invoke("WriteTicket", new object[] {
                        companyId,
                        companyDescription,
                        userId,
                        userDescription,
                        accountCode,
                        groupId,
                        applicationName,
                        systemAction,
                        countryCode,
                        ticketData});
            return ((TicketServiceReturn)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking; callback and asyncState are handed to the
        /// framework, and the reply is collected with EndWriteTicket.
        /// </summary>
        public System.IAsyncResult BeginWriteTicket(string companyId, string companyDescription, string userId, string userDescription, string accountCode, string groupId, string applicationName, string systemAction, string countryCode, string ticketData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteTicket", new object[] {
                        companyId,
                        companyDescription,
                        userId,
                        userDescription,
                        accountCode,
                        groupId,
                        applicationName,
                        systemAction,
                        countryCode,
                        ticketData}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginWriteTicket and rethrows any fault that call raised.
        /// </summary>
        public TicketServiceReturn EndWriteTicket(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TicketServiceReturn)(results[0]));
        }
    }
    
    /// <summary>
    /// Response body filled by XML serialization; ReturnCode is matched by enum name from the
    /// reply.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garvidor.co.uk/")]
    public class TicketServiceReturn {
        
        public TicketServiceResult ReturnCode;

        public string ReturnMessage;
    }
}
