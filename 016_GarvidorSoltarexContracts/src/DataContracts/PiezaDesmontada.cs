/*
 * Describes one removed part in an appraisal by position, description and UT, all optional strings
 * in that order. Instances are grouped in PiezasDesmontadas, and although the members mirror
 * PiezaReparada, this is a separate contract name.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "PiezaDesmontada")]
    public class PiezaDesmontada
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
