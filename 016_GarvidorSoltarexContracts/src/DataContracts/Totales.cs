/*
 * Carries the summary amounts of an appraisal, from labour and paint through parts, auxiliary work
 * and discounts to TotalSinIVA, MontoIVA and GranTotal, as ten optional strings in Order 0 to 9.
 * The values are text and pass through as sent, because the serializer neither parses nor
 * recomputes them. No relation between the fields is enforced here, so nothing checks, for
 * example, that GranTotal matches the sum of the others.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "Totales")]
    public class Totales
    {
        /// <summary>
        /// Each absent element reads as null, which a consumer has to tell apart from a zero amount
        /// sent as text.
        /// </summary>
        [DataMember(
            Name = "TotalMO",
            IsRequired = false,
            Order = 0
        )]
        public string TotalMO { get; set; }
        [DataMember(
            Name = "TotalPintura",
            IsRequired = false,
            Order = 1
        )]
        public string TotalPintura { get; set; }
        [DataMember(
            Name = "TotalMontoPintura",
            IsRequired = false,
            Order = 2
        )]
        public string TotalMontoPintura{ get; set; }
        [DataMember(
            Name = "TotalPinturaSinManoObra",
            IsRequired = false,
            Order = 3
        )]
        public string TotalPinturaSinManoObra { get; set; }
        [DataMember(
            Name = "TotalRefacciones",
            IsRequired = false,
            Order = 4
        )]
        public string TotalRefacciones { get; set; }
        [DataMember(
            Name = "TotalTrabajosAuxiliares",
            IsRequired = false,
            Order = 5
        )]
        public string TotalTrabajosAuxiliares { get; set; }
        [DataMember(
            Name = "TotalDescuentos",
            IsRequired = false,
            Order = 6
        )]
        public string TotalDescuentos { get; set; }
        [DataMember(
            Name = "TotalSinIVA",
            IsRequired = false,
            Order = 7
        )]
        public string TotalSinIVA { get; set; }
        [DataMember(
            Name = "MontoIVA",
            IsRequired = false,
            Order = 8
        )]
        public string MontoIVA { get; set; }
        [DataMember(
            Name = "GranTotal",
            IsRequired = false,
            Order = 9
        )]
        public string GranTotal { get; set; }
    }
}
