/*
 * Holds a deductible before VAT and after VAT as two strings, with no parsing and no check that
 * the two agree.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This contract's Namespace differs from the one used by SoltarexTotalsPaint,
    /// SoltarexUpdatedCase and SoltarexVehicle. Clients must qualify these elements with this
    /// namespace, not theirs, for them to match.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarex/services/2010/09", Name = "Deducibles")]
    public class Deducibles
    {
        private string deducibleAntesIVA;

        private string deducibleDespuesIVA;

        #region Propiedades

        [DataMember(Name = "DeducibleAntesIVA",
            IsRequired = false, Order = 0)]
        public string DeducibleAntesIVA
        {
            get 
            {
                return this.deducibleAntesIVA;
            }

            set 
            {
                this.deducibleAntesIVA = value;
            }
        }

        [DataMember(Name = "DeducibleDespuesIVA",
            IsRequired = false, Order = 1)]
        public string DeducibleDespuesIVA
        {
            get 
            {
                return this.deducibleDespuesIVA;
            }

            set
            {
                this.deducibleDespuesIVA = value;
            }
        }

        #endregion
    }
}
