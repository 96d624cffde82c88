/*
 * Holds the materials part of an appraisal as two optional text values, ConstanteMaterial at Order
 * 0 and MaterialesPorSuperficie at Order 1; an absent element leaves its property null.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "Materiales")]
    public class Materiales
    {
        [DataMember(
            Name = "ConstanteMaterial",
            IsRequired = false,
            Order = 0
        )]
        public string ConstanteMaterial { get; set; }
        [DataMember(
            Name = "MaterialesPorSuperficie",
            IsRequired = false,
            Order = 1
        )]
        public string MaterialesPorSuperficie { get; set; }
    }
}
