/*
 * One labour operation in DetalleExpediente.OperacionesManoObra, with a code, description, time
 * units and amount.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "OperacionManoObra")]
    public class OperacionManoObra
    {
        [DataMember(Name = "Codigo")]
        public string Codigo { get; set; }
        [DataMember(Name = "Descripcion")]
        public string Descripcion { get; set; }
        /// <summary>
        /// UT is double here but decimal in OperacionPintura.
        /// </summary>
        [DataMember(Name = "UT")]
        public double UT { get; set; }
        [DataMember(Name = "Monto")]
        public decimal Monto { get; set; }
    }
}
