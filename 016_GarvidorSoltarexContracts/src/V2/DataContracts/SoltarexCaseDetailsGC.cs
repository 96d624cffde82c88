/*
 * Carries a reduced view of a case: WAN, valuation number and the three totals blocks, using the
 * same element names as SoltarexCaseDetails.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetailsGC")]
    public class SoltarexCaseDetailsGC
    {
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN { get; set; }
        
        [DataMember(Name = "ValuationNumber", IsRequired = false, Order = 1)]
        public string ValuationNumber { get; set; }

        /// <summary>
        /// Here the totals sit at Orders 2 to 4 rather than 15 to 17, so the two contracts share
        /// element names but not positions.
        /// </summary>
        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 2)]
        public SoltarexTotals SoltarexTotals { get; set; }

        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 3)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts { get; set; }

        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 4)]
        public SoltarexTotalsPaint SoltarexTotalsPaint { get; set; }
    }

}
