/*
 * Records a ticket through the web service. Callers fill a TicketHeader and pass ticket data
 * either as ready XML text or as key/value pairs, which are first flattened into one level of XML.
 * Both routes end in WriteTicket, which resolves the endpoint, calls the SOAP proxy and copies its
 * code and message into a TicketProviderReturn. The endpoint is an address set through
 * SetConnectionString, or else a value read from the local machine registry. A missing endpoint
 * and exceptions raised during the call come back as result codes, not as thrown exceptions.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Garvidor.Architectural.Services.Ticketing.TicketingWS;
using Microsoft.Win32;
using System.Text;

namespace Garvidor.Architectural.Services.Ticketing
{
    public class HelperFunctions
    {
        /// <summary>
        /// Converts a NameValueCollection into valid XML. The name of the top level node
        /// in the XML will be the value of the toplevelNode parameter and the keys and
        /// values (respVectively) will form the nodes and values assigned to thos nodes.
        /// </summary>
        /// <param name="collection">NameValueCollection to convert into XML. If Null then the return will be Null.</param>
        /// <param name="toplevelNode">Name given to the wrapper/top level node in the XML.</param>
        public static string ConvertNVCToXML(NameValueCollection collection, string toplevelNode)
        {
            string returnValue = null;

            // A null collection returns null, while an empty one yields just the wrapper, such as
            // <TicketData></TicketData>.
            if (collection != null)
            {
                StringBuilder xml = new StringBuilder();

                xml.Append(string.Format("<{0}>", toplevelNode));
                foreach (var key in collection.AllKeys)
                {
                    // Only the value is escaped, so Order=A&B becomes <Order>A&amp;B</Order> and
                    // the key is used as the element name as it stands. A key added twice gives
                    // one element holding the comma-joined values, such as 1,2.
                    xml.Append(string.Format("<{0}>{1}</{0}>", key, System.Security.SecurityElement.Escape(collection[key])));
                }
                xml.Append(string.Format("</{0}>", toplevelNode));

                returnValue = xml.ToString();
            }

            return returnValue;
        }


    }

    public class TicketProviderReturn
    {
        public TicketProviderResult ReturnCode = TicketProviderResult.Success;
        public string ReturnMessage = null;
    }

    public class WebServiceTicketProvider : ITicketingProvider
    {
        /// <summary>
        /// Every read builds a new provider, so a connection string set on one instance is not seen
        /// by a later read of Instance.
        /// </summary>
        public static ITicketingProvider Instance { get { return new WebServiceTicketProvider(); } }

        private string m_WebServiceURL = null;

        private string WebServiceURL
        {
            get
            {
                string returnValue = null;

                // Only an explicit address is kept; the registry value is not stored back, so the
                // key is opened again on each access.
                if (m_WebServiceURL == null)
                {
                    RegistryKey Key = Registry.LocalMachine.OpenSubKey("Software\\Garvidor\\Ticketing\\CurrentVersion\\Comms");

                    try
                    {
                        // A missing key or value leaves null, which WriteTicket reports as
                        // InvalidConnectionString.
                        if (Key != null)
                            returnValue = (string)Key.GetValue("WebServiceURL");
                    }
                    finally
                    {
                        if (Key != null)
                            Key.Dispose();
                    }


                }
                else
                    returnValue = m_WebServiceURL;

                return returnValue;
            }
        }


        TicketProviderReturn ITicketingProvider.LogTicket(TicketHeader headerInformation, string ticketData)
        {
            return WriteTicket(headerInformation, ticketData);
        }

        TicketProviderReturn ITicketingProvider.LogTicket(TicketHeader headerInformation, NameValueCollection ticketData)
        {
            TicketProviderReturn returnValue = new TicketProviderReturn();
           
            try
            {
                // A null collection sends null as the ticket data; exceptions thrown here become
                // UnknownError with the full exception text.
                string XML = HelperFunctions.ConvertNVCToXML(ticketData, "TicketData");
                returnValue = WriteTicket(headerInformation, XML);
            }
            catch (Exception ex)
            {
                returnValue.ReturnCode = TicketProviderResult.UnknownError;
                returnValue.ReturnMessage = ex.ToString();
            }

            return returnValue;
        }

        void ITicketingProvider.SetConnectionString(string connectionString)
        {
            // Overrides the registry for this instance; null brings the registry lookup back,
            // while an empty or blank string makes every call return InvalidConnectionString.
            m_WebServiceURL = connectionString;
        }

        private TicketProviderReturn WriteTicket(TicketHeader headerInformation, string ticketData)
        {
            TicketProviderReturn returnValue = new TicketProviderReturn();

            string url = WebServiceURL;

            // Blank addresses stop here, before any proxy is built or request sent.
            if (url == null || url.Trim() == "")
            {
                returnValue.ReturnCode = TicketProviderResult.InvalidConnectionString;
                returnValue.ReturnMessage = "No connection string specified";
            }
            else
            {
                try
                {
                    // A new proxy is built for each call; header fields go in the operation's
                    // parameter order, which differs from the TicketHeader constructor's order.
                    TicketingWS.Ticketing WS = new TicketingWS.Ticketing();
                    WS.Url = url;

                    TicketServiceReturn ServiceReturn = WS.WriteTicket(
                            headerInformation.CompanyId,
                            headerInformation.CompanyDescription,
                            headerInformation.UserId,
                            headerInformation.UserDescription,
                            headerInformation.AccountCode,
                            headerInformation.GroupID,
                            headerInformation.Application,
                            headerInformation.TicketAction,
                            headerInformation.CountryCode,
                            ticketData);

                    // Converted by numeric value: service codes 0 to 3 match the provider codes of
                    // the same name, and InvalidConnectionString (4) is only produced locally.
                    returnValue.ReturnCode = (TicketProviderResult)ServiceReturn.ReturnCode;
                    returnValue.ReturnMessage = ServiceReturn.ReturnMessage;
                }
                catch (Exception ex)
                {
                    // Network and SOAP failures, and a null header, all end here as UnknownError
                    // with the exception text.
                    returnValue.ReturnMessage = ex.ToString();
                    returnValue.ReturnCode = TicketProviderResult.UnknownError;
                }
            }

            return returnValue;
        }
    }

    public class TicketHeader
    {
        public string GroupID = null;
        public string Application = null;
        public string TicketAction = null;
        public string AccountCode = null;
        public string CompanyId = null;
        public string CompanyDescription = null;
        public string UserId = null;
        public string UserDescription = null;
        public string CountryCode = null;
        public TicketHeader()
        {

        }
        /// <summary>
        /// The argument order differs from the service call's order: the group id is the eighth
        /// argument and the country code is the last.
        /// </summary>
        public TicketHeader(string theApplication, string theAction, string theAccountCode, string theCompanyId, string theCompanyDescription, string theUserId, string theUserDescription, string theGroupId
            , string countryCode)
        {
            Application = theApplication;
            TicketAction = theAction;
            AccountCode = theAccountCode;
            CompanyId = theCompanyId;
            CompanyDescription = theCompanyDescription;
            UserId = theUserId;
            UserDescription = theUserDescription;
            GroupID = theGroupId;
            CountryCode = countryCode;
        }
    }

    public interface ITicketingProvider
    {
        TicketProviderReturn LogTicket(TicketHeader headerInformation, string ticketData);
        TicketProviderReturn LogTicket(TicketHeader headerInformation, NameValueCollection ticketData);
        void SetConnectionString(string connectionString);
    }

    /// <summary>
    /// Values 0 to 3 must stay numerically equal to TicketServiceResult, because WriteTicket
    /// converts between the two by cast.
    /// </summary>
    public enum TicketProviderResult
    {
        Success = 0,
        UnknownError = 1,
        InvalidMachineConfiguration = 2,
        InvalidTicketFormat = 3,
        InvalidConnectionString = 4
    }

}
