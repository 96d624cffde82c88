/*
 * Gathers everything about one case into a single data contract. It holds identifying strings and
 * a total-loss flag, then nested objects for vehicle, rate, parts, operations, discounts, codes,
 * options, totals and comments, then policy, case number, type and general costs. Every member is
 * optional, so a nested object that is not sent stays null and consumers must check it before
 * reading into it. Members serialize in ascending Order from 0 to 22.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;
    using Garvidor.Enterprise.Entities;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetails")]
    public class SoltarexCaseDetails
    {
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN { get; set; }

        [DataMember(Name = "ValuationNumber", IsRequired = false, Order = 1)]
        public string ValuationNumber { get; set; }

        [DataMember(Name = "Reference", IsRequired = false, Order = 2)]
        public string Reference { get; set; }

        [DataMember(Name = "Date", IsRequired = false, Order = 3)]
        public string Date { get; set; }

        [DataMember(Name = "RateValidDate", IsRequired = false, Order = 4)]
        public string RateValidDate { get; set; }

        [DataMember(Name = "Assessor", IsRequired = false, Order = 5)]
        public string Assessor { get; set; }

        /// <summary>
        /// When this element is absent on the wire the value is false, the same as a case
        /// explicitly marked as not a total loss.
        /// </summary>
        [DataMember(Name = "IsTotalLoss", IsRequired = false, Order = 6)]
        public bool IsTotalLoss { get; set; }

        /// <summary>
        /// Each nested object becomes one child element at its Order position, and its contents
        /// follow that type's own contract.
        /// </summary>
        [DataMember(Name = "SoltarexVehicle", IsRequired = false, Order = 7)]
        public SoltarexVehicle SoltarexVehicle { get; set; }

        [DataMember(Name = "SoltarexRate", IsRequired = false, Order = 8)]
        public SoltarexRate SoltarexRate { get; set; }

        [DataMember(Name = "SoltarexPaintedParts", IsRequired = false, Order = 9)]
        public SoltarexPaintedParts SoltarexPaintedParts { get; set; }

        [DataMember(Name = "SoltarexReplacedParts", IsRequired = false, Order = 10)]
        public SoltarexReplacedParts SoltarexReplacedParts { get; set; }

        [DataMember(Name = "SoltarexOperations", IsRequired = false, Order = 11)]
        public SoltarexOperations SoltarexOperations { get; set; }

        [DataMember(Name = "SoltarexDiscounts", IsRequired = false, Order = 12)]
        public SoltarexDiscounts SoltarexDiscounts { get; set; }

        [DataMember(Name = "SoltarexIdBlockCodes", IsRequired = false, Order = 13)]
        public SoltarexIdBlockCodes SoltarexIdBlockCodes { get; set; }

        [DataMember(Name = "SoltarexModelOptions", IsRequired = false, Order = 14)]
        public SoltarexModelOptions SoltarexModelOptions { get; set; }

        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 15)]
        public SoltarexTotals SoltarexTotals { get; set; }

        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 16)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts { get; set; }

        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 17)]
        public SoltarexTotalsPaint SoltarexTotalsPaint { get; set; }

        [DataMember(Name = "SoltarexMutationComments", IsRequired = false, Order = 18)]
        public SoltarexMutationComments SoltarexMutationComments { get; set; }

        /// <summary>
        /// Policy through SoltarexGeneralCosts take Orders 19 to 22, after the nested blocks. A new
        /// member needs the next free Order, 23, so existing positions stay unchanged.
        /// </summary>
        [DataMember(Name = "Policy", IsRequired = false, Order = 19)]
        public string Policy { get; set; }
        
         [DataMember(Name = "CaseNumber", IsRequired = false, Order = 20)]
        public string CaseNumber { get; set; }

        /// <summary>
        /// If the element is omitted, the property holds the enum's default value rather than null,
        /// since an enum cannot be null.
        /// </summary>
        [DataMember(Name = "AssessmentType", IsRequired = false, Order = 21)]
        public AssessmentTypeEnum AssessmentType { get; set; }

        [DataMember(Name = "SoltarexGeneralCosts", IsRequired = false, Order = 22)]
        public SoltarexGeneralCosts SoltarexGeneralCosts { get; set; }
    }
}
