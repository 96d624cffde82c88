/*
 * Carries two deductible values as strings in a data contract that ExpedienteDetalle nests under
 * its Deducibles member; the serializer writes them in Order 0 then 1, and an absent element
 * leaves its string null on read.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "Deducibles")]
    public class Deducibles
    {
        private string deducibleAntesIVA;
        private string deducibleDespuesIVA;

        [DataMemberAttribute(Name = "DeducibleAntesIVA", IsRequired = false, Order = 0)]
        public string DeducibleAntesIVA
        {
            get { return this.deducibleAntesIVA; }
            set { this.deducibleAntesIVA = value; }
        }
        [DataMemberAttribute(Name = "DeducibleDespuesIVA", IsRequired = false, Order = 1)]
        public string DeducibleDespuesIVA
        {
            get { return this.deducibleDespuesIVA; }
            set { this.deducibleDespuesIVA = value; }
        }
    }
}
