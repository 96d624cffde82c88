/*
 * One paint operation in DetalleExpediente.OperacionesPintura, identified by an integer position.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "OperacionPintura")]
    public class OperacionPintura
    {
        [DataMember(Name = "Posicion")]
        public int Posicion { get; set; }
        [DataMember(Name = "Descripcion")]
        public string Descripcion { get; set; }
        /// <summary>
        /// UT is decimal here, whereas OperacionManoObra.UT is double, so the paint and labour
        /// lists use different wire types for time units.
        /// </summary>
        [DataMember(Name = "UT")]
        public decimal UT { get; set; }
        [DataMember(Name = "Monto")]
        public decimal Monto { get; set; }
    }
}
