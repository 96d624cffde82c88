/*
 * Describes the full set of case data exchanged with the service as a DataContractSerializer
 * contract. Identifiers and dates are plain strings, with a total-loss flag and an assessment type
 * alongside them. A chain of nested contract objects covers the vehicle, rate, parts, operations,
 * discounts, codes, options, totals, comments and general costs. Each property only reads and
 * writes its private field, so nothing is checked, converted or defaulted here. The serializer
 * uses each DataMember Name and Order, together with the contract namespace, to fix the wire shape
 * that clients depend on.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{

    /// <summary>
    /// The Namespace and Name set here identify this type on the wire, so changing either breaks
    /// compatibility with existing clients even if the C# class name stays the same.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetails")]
    public class SoltarexCaseDetails
    {
        private string wan;
        /// <summary>
        /// IsRequired = false on every member means an element missing from an incoming message is
        /// not an error; the property is left at its default, which is null for strings and nested
        /// objects.
        /// </summary>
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
        private string reference;
        [DataMember(Name = "Reference", IsRequired = false, Order = 2)]
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }
        private string date;
        /// <summary>
        /// Dates are carried as strings and never parsed here, so any format a sender uses passes
        /// through unchanged, and callers must do their own parsing.
        /// </summary>
        [DataMember(Name = "Date", IsRequired = false, Order = 3)]
        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        private string rateValidDate;
        [DataMember(Name = "RateValidDate", IsRequired = false, Order = 4)]
        public string RateValidDate
        {
            get { return rateValidDate; }
            set { rateValidDate = value; }
        }
        private string assessor;
        [DataMember(Name = "Assessor", IsRequired = false, Order = 5)]
        public string Assessor
        {
            get { return assessor; }
            set { assessor = value; }
        }
        private bool isTotalLoss;
        /// <summary>
        /// A missing element leaves this at false, so a receiver cannot tell an omitted flag from
        /// an explicit false.
        /// </summary>
        [DataMember(Name = "IsTotalLoss", IsRequired = false, Order = 6)]
        public bool IsTotalLoss
        {
            get { return isTotalLoss; }
            set { isTotalLoss = value; }
        }
        private SoltarexVehicle soltarexVehicle;
        /// <summary>
        /// This and the other nested contract members are null whenever the sender omits them, so
        /// code reading a deserialized case must check each one before navigating into it.
        /// </summary>
        [DataMember(Name = "SoltarexVehicle", IsRequired = false, Order = 7)]
        public SoltarexVehicle SoltarexVehicle
        {
            get { return soltarexVehicle; }
            set { soltarexVehicle = value; }
        }
        private SoltarexRate soltarexRate;
        [DataMember(Name = "SoltarexRate", IsRequired = false, Order = 8)]
        public SoltarexRate SoltarexRate
        {
            get { return soltarexRate; }
            set { soltarexRate = value; }
        }
        private SoltarexPaintedParts soltarexPaintedParts;
        [DataMember(Name = "SoltarexPaintedParts", IsRequired = false, Order = 9)]
        public SoltarexPaintedParts SoltarexPaintedParts
        {
            get { return soltarexPaintedParts; }
            set { soltarexPaintedParts = value; }
        }
        private SoltarexReplacedParts soltarexReplacedParts;
        [DataMember(Name = "SoltarexReplacedParts", IsRequired = false, Order = 10)]
        public SoltarexReplacedParts SoltarexReplacedParts
        {
            get { return soltarexReplacedParts; }
            set { soltarexReplacedParts = value; }
        }
        private SoltarexOperations soltarexOperations;
        [DataMember(Name = "SoltarexOperations", IsRequired = false, Order = 11)]
        public SoltarexOperations SoltarexOperations
        {
            get { return soltarexOperations; }
            set { soltarexOperations = value; }
        }
        private SoltarexDiscounts soltarexDiscounts;
        [DataMember(Name = "SoltarexDiscounts", IsRequired = false, Order = 12)]
        public SoltarexDiscounts SoltarexDiscounts
        {
            get { return soltarexDiscounts; }
            set { soltarexDiscounts = value; }
        }
        private SoltarexIdBlockCodes soltarexIdBlockCodes;
        [DataMember(Name = "SoltarexIdBlockCodes", IsRequired = false, Order = 13)]
        public SoltarexIdBlockCodes SoltarexIdBlockCodes
        {
            get { return soltarexIdBlockCodes; }
            set { soltarexIdBlockCodes = value; }
        }
        private SoltarexModelOptions soltarexModelOptions;
        [DataMember(Name = "SoltarexModelOptions", IsRequired = false, Order = 14)]
        public SoltarexModelOptions SoltarexModelOptions
        {
            get { return soltarexModelOptions; }
            set { soltarexModelOptions = value; }
        }
        private SoltarexTotals soltarexTotals;
        /// <summary>
        /// These three totals members use the same types as SoltarexCaseDetailsGC, so a totals
        /// object built for one contract can be assigned to the other.
        /// </summary>
        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 15)]
        public SoltarexTotals SoltarexTotals
        {
            get { return soltarexTotals; }
            set { soltarexTotals = value; }
        }
        private SoltarexTotalsOtherCosts soltarexTotalsOtherCosts;
        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 16)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts
        {
            get { return soltarexTotalsOtherCosts; }
            set { soltarexTotalsOtherCosts = value; }
        }
        private SoltarexTotalsPaint soltarexTotalsPaint;
        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 17)]
        public SoltarexTotalsPaint SoltarexTotalsPaint
        {
            get { return soltarexTotalsPaint; }
            set { soltarexTotalsPaint = value; }
        }
        private SoltarexMutationComments soltarexMutationComments;
        [DataMember(Name = "SoltarexMutationComments", IsRequired = false, Order = 18)]
        public SoltarexMutationComments SoltarexMutationComments
        {
            get { return soltarexMutationComments; }
            set { soltarexMutationComments = value; }
        }
        private string policy;
         /// <summary>
         /// Order values run without gaps from 0, and these later scalar members follow the nested
         /// groups, so a new member should take the next unused number and leave the existing ones
         /// unchanged.
         /// </summary>
         [DataMember(Name = "Policy", IsRequired = false, Order = 19)]
        public string Policy
        {
            get { return policy; }
            set { policy = value; }
        }
        private string caseNumber;
        [DataMember(Name = "CaseNumber", IsRequired = false, Order = 20)]
        public string CaseNumber
        {
            get { return caseNumber; }
            set { caseNumber = value; }
        }
        private AssessmentTypeEnum assessmentType;
        /// <summary>
        /// When the element is absent, this keeps the enum's default value, the member whose
        /// underlying value is zero.
        /// </summary>
        [DataMember(Name = "AssessmentType", IsRequired = false, Order = 21)]
        public AssessmentTypeEnum AssessmentType
        {
            get { return assessmentType; }
            set { assessmentType = value; }
        }
        private SoltarexGeneralCosts soltarexGeneralCosts;
        /// <summary>
        /// General costs take the highest Order, so the serializer writes them after every other
        /// member.
        /// </summary>
        [DataMember(Name = "SoltarexGeneralCosts", IsRequired = false, Order = 22)]
        public SoltarexGeneralCosts SoltarexGeneralCosts
        {
            get { return soltarexGeneralCosts; }
            set { soltarexGeneralCosts = value; }
        }
    }
}
