/*
 * Result codes returned by the ticket service, matched by name in the reply and cast numerically
 * to TicketProviderResult.
 */
using System.Xml.Serialization;

namespace Garvidor.Architectural.Services.Ticketing.TicketingWS
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.garvidor.co.uk/")]
    public enum TicketServiceResult
    {

        Success,

        UnknownError,

        InvalidMachineConfiguration,

        InvalidTicketFormat,
    }
}
