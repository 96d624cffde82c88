/*
 * Defines the contract for sinks that receive each SOAP envelope, tagged as request or response
 * and carrying its SOAP action.
 */
namespace Garvidor.Architectural.WebServiceUtilities {
    public enum CommunicationMode {
        Request, Response
    }
        
    public interface ILogProvider {
        /// <summary>
        /// Log a message
        /// </summary>
        void LogMessage(CommunicationMode mode, string envelope, string soapAction);
    }
}
