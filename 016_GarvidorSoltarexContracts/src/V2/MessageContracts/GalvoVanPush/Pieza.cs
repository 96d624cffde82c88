/*
 * One part line in DetalleExpediente.Piezas: position, part number, description, amount and price
 * change.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "Pieza")]
    public class Pieza
    {
        [DataMember(Name = "Posicion")]
        public int Posicion { get; set; }
        [DataMember(Name = "NumeroParte")]
        public string NumeroParte { get; set; }
        [DataMember(Name = "Descripcion")]
        public string Descripcion { get; set; }
        /// <summary>
        /// Monto and CambioPrecio are both decimal, the same type as the amounts on the paint and
        /// labour operations.
        /// </summary>
        [DataMember(Name = "Monto")]
        public decimal Monto { get; set; }
        [DataMember(Name = "CambioPrecio")]
        public decimal CambioPrecio { get; set; }
    }
}
