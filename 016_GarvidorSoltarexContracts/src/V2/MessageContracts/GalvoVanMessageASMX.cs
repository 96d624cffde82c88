/*
 * Defines the data-contract pair for a GalvoVan push. The request holds a Header and a
 * DetalleExpediente, and the reply, named Confirmation, holds a Transaction. The internal class
 * declares no members.
 */
using System;
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.MessageContracts;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    internal class GalvoVanMessageASMX
    {
    }

    [DataContract(Name = "GalvoVanMessage", Namespace = "")]
    [Serializable]
    public class GalvoVanPushGalvoVanMessageRequest
    {

        /// <summary>
        /// With no Order given, DataContractSerializer writes members alphabetically, so
        /// DetalleExpediente precedes Header on the wire.
        /// </summary>
        [DataMember()]
        public Header Header { get; set; }

        [DataMember()]
        public DetalleExpediente DetalleExpediente { get; set; }

    }

    [DataContract(Name = "Confirmation")]
    public class GalvoVanPushGalvoVanMessageResponse
    {

        [DataMember()]
        public Transaction Transaction { get; set; }

    }
}
