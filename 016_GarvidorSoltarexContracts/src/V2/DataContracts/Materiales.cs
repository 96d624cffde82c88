/*
 * Carries two optional material-costing values as text in the shared service namespace.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09")]
    public class Materiales
    {
        string constanteMaterial;
        /// <summary>
        /// Absent elements leave these null, and no numeric parsing or range check occurs.
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string ConstanteMaterial 
        { 
            get { return constanteMaterial; } 
            set { constanteMaterial = value; } 
        }

        string materialesPorSuperficie;
        [DataMember(IsRequired = false, Order = 1)]
        public string MaterialesPorSuperficie 
        { 
            get { return materialesPorSuperficie; } 
            set { materialesPorSuperficie = value; } 
        }
    }
}
