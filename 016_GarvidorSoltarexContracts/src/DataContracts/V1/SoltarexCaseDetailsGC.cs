/*
 * Defines a reduced case contract that carries only the WAN and valuation number plus the three
 * totals groups, and uses the same namespace as the full case contract. Its Order values restart
 * at 0, so its element sequence differs from SoltarexCaseDetails even where the members match.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetailsGC")]
    public class SoltarexCaseDetailsGC
    {
        private string wan;
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN
        {
            get { return wan; }
            set { wan = value; }
        }
        private string valuationNumber;
        [DataMember(Name = "ValuationNumber", IsRequired = false, Order = 1)]
        public string ValuationNumber
        {
            get { return valuationNumber; }
            set { valuationNumber = value; }
        }
        private SoltarexTotals soltarexTotals;
        /// <summary>
        /// All three totals members stay null when the sender omits them, because IsRequired is
        /// false and no defaults are set.
        /// </summary>
        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 2)]
        public SoltarexTotals SoltarexTotals
        {
            get { return soltarexTotals; }
            set { soltarexTotals = value; }
        }
        private SoltarexTotalsOtherCosts soltarexTotalsOtherCosts;
        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 3)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts
        {
            get { return soltarexTotalsOtherCosts; }
            set { soltarexTotalsOtherCosts = value; }
        }
        private SoltarexTotalsPaint soltarexTotalsPaint;
        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 4)]
        public SoltarexTotalsPaint SoltarexTotalsPaint
        {
            get { return soltarexTotalsPaint; }
            set { soltarexTotalsPaint = value; }
        }
    }
}
