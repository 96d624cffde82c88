/*
 * Describes one repaired part by position, description and UT, each an optional string written in
 * Order 0 to 2. Instances travel inside PiezasReparadas and, despite matching PiezaDesmontada
 * field for field, form a distinct XML type.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "PiezaReparada")]
    public class PiezaReparada
    {
        [DataMember(
            Name = "Posicion",
            IsRequired = false,
            Order = 0
        )]
        public string Posicion { get; set; }
        [DataMember(
            Name = "Descripcion",
            IsRequired = false,
            Order = 1
        )]
        public string Descripcion { get; set; }
        [DataMember(
            Name = "UT",
            IsRequired = false,
            Order = 2
        )]
        public string UT { get; set; }
    }
}
