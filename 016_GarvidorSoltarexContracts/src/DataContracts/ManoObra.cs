/*
 * Groups the labour figures of an appraisal, namely hourly prices and times for mechanical and
 * paint work plus a total time, as six optional text elements in Order 0 to 5.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "ManoObra")]
    public class ManoObra
    {
        /// <summary>
        /// Prices and times are strings, so decimal separators and units are whatever the sender
        /// writes.
        /// </summary>
        [DataMember(
            Name = "PrecioHoraMecanica",
            IsRequired = false,
            Order = 0
        )]
        public string PrecioHoraMecanica { get; set; }
        [DataMember(
            Name = "PrecioHoraPintura",
            IsRequired = false,
            Order = 1
        )]
        public string PrecioHoraPintura { get; set; }
        [DataMember(
            Name = "TiempoMecanica",
            IsRequired = false,
            Order = 2
        )]
        public string TiempoMecanica { get; set; }
        [DataMember(
            Name = "TiempoPintura",
            IsRequired = false,
            Order = 3
        )]
        public string TiempoPintura { get; set; }
        [DataMember(
            Name = "TiempoPreparacionPartesPintura",
            IsRequired = false,
            Order = 4
        )]
        public string TiempoPreparacionPartesPintura { get; set; }
        /// <summary>
        /// The total is carried as sent, and because every value is a string, nothing in this
        /// contract checks it against the times above.
        /// </summary>
        [DataMember(
            Name = "TiempoTotalManoObra",
            IsRequired = false,
            Order = 5
        )]
        public string TiempoTotalManoObra { get; set; }
    }
}
