/*
 * Two material values as strings, nested by ExpedienteDetalle under Materiales. Both are optional,
 * written in Order 0 then 1, and left null when a reader finds no element.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "Materiales")]
    public class Materiales
    {
        /// <summary>
        /// No parsing happens here, so any number format in these strings passes through as sent.
        /// </summary>
        private string constanteMaterial;
        private string materialesPorSuperficie;

        [DataMemberAttribute(Name = "ConstanteMaterial", IsRequired = false, Order = 0)]
        public string ConstanteMaterial
        {
            get { return this.constanteMaterial; }
            set { this.constanteMaterial = value; }
        }

        [DataMemberAttribute(Name = "MaterialesPorSuperficie", IsRequired = false, Order = 1)]
        public string MaterialesPorSuperficie
        {
            get { return this.materialesPorSuperficie; }
            set { this.materialesPorSuperficie = value; }
        }
    }
}
