/*
 * Describes one replacement-part line of an appraisal: position, part number, description, price
 * and operation, as five optional strings in Order 0 to 4.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "Refaccion")]
    public class Refaccion
    {
        [DataMember(
            Name = "Posicion",
            IsRequired = false,
            Order = 0
        )]
        public string Posicion { get; set; }
        [DataMember(
            Name = "NumeroParte",
            IsRequired = false,
            Order = 1
        )]
        public string NumeroParte { get; set; }
        [DataMember(
            Name = "Descripcion",
            IsRequired = false,
            Order = 2
        )]
        public string Descripcion { get; set; }
        /// <summary>
        /// Price is text, so the serializer does no numeric check, and an absent element reads as
        /// null, not zero.
        /// </summary>
        [DataMember(
            Name = "Precio",
            IsRequired = false,
            Order = 3
        )]
        public string Precio { get; set; }
        [DataMember(
            Name = "Operacion",
            IsRequired = false,
            Order = 4
        )]
        public string Operacion { get; set; }
    }
}
