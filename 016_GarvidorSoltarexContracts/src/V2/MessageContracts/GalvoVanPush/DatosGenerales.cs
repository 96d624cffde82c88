/*
 * General data for one case record, nested in DetalleExpediente as DatosGenerales: the record's
 * Guid, its case and record numbers, the WAN string, five dates and an authorisation status
 * string.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "DatosGenerales")]
    public class DatosGenerales
    {
        [DataMember(Name = "IDExpediente")]
        public Guid IDExpediente { get; set; }
        [DataMember(Name = "NumeroCaso")]
        public string NumeroCaso { get; set; }
        [DataMember(Name = "NumeroExpediente")]
        public string NumeroExpediente { get; set; }
        [DataMember(Name = "WAN")]
        public string WAN { get; set; }
        /// <summary>
        /// Each date member is a non-nullable DateTime, so a date missing from an incoming message
        /// leaves the property at default(DateTime) rather than null.
        /// </summary>
        [DataMember(Name = "FechaCreacion")]
        public DateTime FechaCreacion { get; set; }
        [DataMember(Name = "FechaUltimaActualizacion")]
        public DateTime FechaUltimaActualizacion { get; set; }
        [DataMember(Name = "FechaAccidente")]
        public DateTime FechaAccidente { get; set; }
        [DataMember(Name = "FechaInspeccion")]
        public DateTime FechaInspeccion { get; set; }
        [DataMember(Name = "FechaProximaVisita")]
        public DateTime FechaProximaVisita { get; set; }
        [DataMember(Name = "EstatusAutorizacion")]
        public string EstatusAutorizacion { get; set; }
    }
}
