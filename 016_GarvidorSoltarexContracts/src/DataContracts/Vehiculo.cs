/*
 * Holds the vehicle figures of an appraisal, Kilometraje and then ValorComercial, as optional text
 * elements; ExpedienteNuevo carries its own, separate ValorComercial.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "Vehiculo")]
    public class Vehiculo
    {
        [DataMember(
            Name = "Kilometraje",
            IsRequired = false,
            Order = 0
        )]
        public string Kilometraje { get; set; }
        [DataMember(
            Name = "ValorComercial",
            IsRequired = false,
            Order = 1
        )]
        public string ValorComercial { get; set; }
    }
}
