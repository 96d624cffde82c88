/*
 * Pairs an integer code with a double value; DetalleExpediente holds a list of these as its
 * CodigosOpcionales member.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "CodigosOpcional")]
    public class CodigosOpcional
    {
        [DataMember(Name = "Codigo")]
        public int Codigo { get; set; }
        [DataMember(Name = "Valor")]
        public double Valor { get; set; }
    }
}
