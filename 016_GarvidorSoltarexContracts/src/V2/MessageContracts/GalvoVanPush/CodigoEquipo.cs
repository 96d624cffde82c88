/*
 * Serializable code-and-description pair; DetalleExpediente carries a list of these as its
 * CodigosEquipo member, and each string goes out under its DataMember name.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "CodigoEquipo")]
    public class CodigoEquipo
    {
        [DataMember(Name = "Codigo")]
        public string Codigo { get; set; }
        [DataMember(Name = "Descripcion")]
        public string Descripcion { get; set; }
    }
}
