/*
 * Holds the header of one damage assessment: identifying numbers and dates as text, the total-loss
 * flag, the policy and case numbers, and nested contracts for vehicle, rate, parts, operations,
 * discounts, codes, options, totals, comments and general costs. It also carries the case,
 * work-provider and repairer IDs. Every property passes straight through to its field, so the
 * class only shapes the message; any totals or discounts arrive already computed in the nested
 * objects. All members are optional, and nested references stay null when a message omits them.
 * Wire order follows the Order values, and eight members share the last value.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using Garvidor.Enterprise.Entities;
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Encabezado de la valuación de daños
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/soltarexMS/services/2010/09", Name = "SoltarexCaseDetails")]
    public class SoltarexCaseDetails
    {
        #region Attributes

        /// <summary>
        /// Obtiene o establece el WAN
        /// </summary>
        private string wan;

        /// <summary>
        /// Obtiene o establece el número de ordenes de la PI
        /// </summary>
        private string valuationNumber;

        /// <summary>
        /// Obtiene o establece la referencia del afectado
        /// </summary>
        private string reference;

        /// <summary>
        /// Obtiene o establece la fecha de la PI
        /// </summary>
        private string date;

        /// <summary>
        /// Obtiene o establece la validez de la tarifa
        /// </summary>
        private string rateValidDate;

        /// <summary>
        /// Obtiene o establece el perito que evalua los daños
        /// </summary>
        private string assessor;
        
        /// <summary>
        /// Obtiene o establece si el vehículo es pérdida total
        /// </summary>
        private bool isTotalLoss;

        /// <summary>
        /// Obtiene o establece las caracteristicas del vehículo evaluado
        /// </summary>
        private SoltarexVehicle soltarexVehicle;

        /// <summary>
        /// Obtiene o establece las tarifas especificas del mercado 
        /// </summary>
        private SoltarexRate soltarexRate;

        /// <summary>
        /// Obtiene o establece las partes pintadas
        /// </summary>
        private SoltarexPaintedParts soltarexPaintedParts;

        /// <summary>
        /// Obtiene o establece las partes reemplazadas
        /// </summary>
        private SoltarexReplacedParts soltarexReplacedParts;

        /// <summary>
        /// Obtiene o establece las operaciones
        /// </summary>
        private SoltarexOperations soltarexOperations;

        /// <summary>
        /// Obtiene o establece los descuentos aplicados a partes y precios
        /// </summary>
        private SoltarexDiscounts soltarexDiscounts;

        /// <summary>
        /// Obtiene o establece los códigos de identificación de la PI
        /// </summary>
        private SoltarexIdBlockCodes soltarexIdBlockCodes;

        /// <summary>
        /// Obtiene o establece las opciones del modelo de la PI
        /// </summary>
        private SoltarexModelOptions soltarexModelOptions;

        /// <summary>
        /// Obtiene o establece los totales de la PI
        /// </summary>
        private SoltarexTotals soltarexTotals;

        /// <summary>
        /// Obtiene o establece los totales de otros costos de la PI
        /// </summary>
        private SoltarexTotalsOtherCosts soltarexTotalsOtherCosts;

        /// <summary>
        /// Obtiene o establece los totales de la pintura de la PI
        /// </summary>
        private SoltarexTotalsPaint soltarexTotalsPaint;

        /// <summary>
        /// Obtiene o establece los comentarios guardados en la PI
        /// </summary>
        private SoltarexMutationComments soltarexMutationComments;
        
        /// <summary>
        /// Obtiene o establece el número de poliza del reclamo
        /// </summary>
        private string policy;

        /// <summary>
        /// Obtiene o establece el número de reclamo del Caso
        /// </summary>
        private string caseNumber;

        /// <summary>
        /// Obtiene o establece el tipo de valuación
        /// </summary>
        private AssessmentTypeEnum assessmentType;
        
        /// <summary>
        /// Obtiene o establece los costos generales de la valuación
        /// </summary>
        private SoltarexGeneralCosts soltarexGeneralCosts;

        /// <summary>
        /// Obtiene o establece el codigo de referencia 1 de la anueva configuración de WG  de las companias 
        /// </summary>
        private string codeReference1;

        /// <summary>
        /// Obtiene o establece el codigo de referencia 2 de la anueva configuración de WG  de las companias 
        /// </summary>
        private string codeReference2;

        /// <summary>
        /// Obtiene o establece el ID del caso
        /// </summary>
        private Guid obid;

        /// <summary>
        /// Obtiene o establece la indicacion si el reclamo es de tercero o no
        /// </summary>
        private bool? thirtypartyclaim;

        /// <summary>
        /// Obtiene o establece el valor acordado en el siniestro
        /// </summary>
        private double? valueagreed;

        /// <summary>
        /// Obtiene o establece si se solicitó grúa
        /// </summary>
        private bool? towrequested;

        /// <summary>
        /// Obtiene o establece el valor del deducible
        /// </summary>
        private double? valuedeductible;

        /// <summary>
        /// Obtiene o establece la compañía valuadora
        /// </summary>
        private Guid workprovider;

        /// <summary>
        /// Obtiene o establece el ID del taller
        /// </summary>
        private Guid repairer;
        #endregion

        #region Properties

        /// <summary>
        /// Names and orders here must match what peers send. The serializer reads elements in Order
        /// sequence, and an element found out of place is skipped, so its member keeps its default
        /// instead of raising an error.
        /// </summary>
        [DataMember(Name = "WAN", IsRequired = false, Order = 0)]
        public string WAN
        {
            get { return wan; }
            set { wan = value; }
        }

        [DataMember(Name = "ValuationNumber", IsRequired = false, Order = 1)]
        public string ValuationNumber
        {
            get { return valuationNumber; }
            set { valuationNumber = value; }
        }

        [DataMember(Name = "Reference", IsRequired = false, Order = 2)]
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        /// <summary>
        /// Date and RateValidDate are plain strings. No date format is parsed or enforced here, and
        /// whatever text the sender wrote is passed through unchanged.
        /// </summary>
        [DataMember(Name = "Date", IsRequired = false, Order = 3)]
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        [DataMember(Name = "RateValidDate", IsRequired = false, Order = 4)]
        public string RateValidDate
        {
            get { return rateValidDate; }
            set { rateValidDate = value; }
        }

        [DataMember(Name = "Assessor", IsRequired = false, Order = 5)]
        public string Assessor
        {
            get { return assessor; }
            set { assessor = value; }
        }

        /// <summary>
        /// IsTotalLoss is a non-nullable bool, so a message without the element reads as false.
        /// Unlike ThirdPartyClaim and TowRequested, it cannot express that the value is unknown.
        /// </summary>
        [DataMember(Name = "IsTotalLoss", IsRequired = false, Order = 6)]
        public bool IsTotalLoss
        {
            get { return isTotalLoss; }
            set { isTotalLoss = value; }
        }

        /// <summary>
        /// From here through order 18, each member is a nested contract object held by reference.
        /// An omitted element leaves it null, so callers that drill into one, for example
        /// SoltarexTotals, must check for null first.
        /// </summary>
        [DataMember(Name = "SoltarexVehicle", IsRequired = false, Order = 7)]
        public SoltarexVehicle SoltarexVehicle
        {
            get { return soltarexVehicle; }
            set { soltarexVehicle = value; }
        }

        [DataMember(Name = "SoltarexRate", IsRequired = false, Order = 8)]
        public SoltarexRate SoltarexRate
        {
            get { return soltarexRate; }
            set { soltarexRate = value; }
        }

        [DataMember(Name = "SoltarexPaintedParts", IsRequired = false, Order = 9)]
        public SoltarexPaintedParts SoltarexPaintedParts
        {
            get { return soltarexPaintedParts; }
            set { soltarexPaintedParts = value; }
        }

        [DataMember(Name = "SoltarexReplacedParts", IsRequired = false, Order = 10)]
        public SoltarexReplacedParts SoltarexReplacedParts
        {
            get { return soltarexReplacedParts; }
            set { soltarexReplacedParts = value; }
        }

        [DataMember(Name = "SoltarexOperations", IsRequired = false, Order = 11)]
        public SoltarexOperations SoltarexOperations
        {
            get { return soltarexOperations; }
            set { soltarexOperations = value; }
        }

        /// <summary>
        /// Discounts sit at order 12 as a nested SoltarexDiscounts whose values are strings. This
        /// class carries them but does not apply them to anything.
        /// </summary>
        [DataMember(Name = "SoltarexDiscounts", IsRequired = false, Order = 12)]
        public SoltarexDiscounts SoltarexDiscounts
        {
            get { return soltarexDiscounts; }
            set { soltarexDiscounts = value; }
        }

        [DataMember(Name = "SoltarexIdBlockCodes", IsRequired = false, Order = 13)]
        public SoltarexIdBlockCodes SoltarexIdBlockCodes
        {
            get { return soltarexIdBlockCodes; }
            set { soltarexIdBlockCodes = value; }
        }

        [DataMember(Name = "SoltarexModelOptions", IsRequired = false, Order = 14)]
        public SoltarexModelOptions SoltarexModelOptions
        {
            get { return soltarexModelOptions; }
            set { soltarexModelOptions = value; }
        }

        /// <summary>
        /// The three totals contracts sit together at orders 15 to 17. SoltarexCaseDetailsGC carries
        /// the same three types under the same element names, so a reference can be assigned from
        /// one shape to the other.
        /// </summary>
        [DataMember(Name = "SoltarexTotals", IsRequired = false, Order = 15)]
        public SoltarexTotals SoltarexTotals
        {
            get { return soltarexTotals; }
            set { soltarexTotals = value; }
        }

        [DataMember(Name = "SoltarexTotalsOtherCosts", IsRequired = false, Order = 16)]
        public SoltarexTotalsOtherCosts SoltarexTotalsOtherCosts
        {
            get { return soltarexTotalsOtherCosts; }
            set { soltarexTotalsOtherCosts = value; }
        }

        [DataMember(Name = "SoltarexTotalsPaint", IsRequired = false, Order = 17)]
        public SoltarexTotalsPaint SoltarexTotalsPaint
        {
            get { return soltarexTotalsPaint; }
            set { soltarexTotalsPaint = value; }
        }

        [DataMember(Name = "SoltarexMutationComments", IsRequired = false, Order = 18)]
        public SoltarexMutationComments SoltarexMutationComments
        {
            get { return soltarexMutationComments; }
            set { soltarexMutationComments = value; }
        }

        /// <summary>
        /// Policy and CaseNumber are text identifiers of the claim, placed after the nested blocks
        /// at orders 19 and 20.
        /// </summary>
        [DataMember(Name = "Policy", IsRequired = false, Order = 19)]
        public string Policy
        {
            get { return policy; }
            set { policy = value; }
        }

        [DataMember(Name = "CaseNumber", IsRequired = false, Order = 20)]
        public string CaseNumber
        {
            get { return caseNumber; }
            set { caseNumber = value; }
        }

        /// <summary>
        /// AssessmentType falls back to the enum's zero member when absent, like every other
        /// value-type member here.
        /// </summary>
        [DataMember(Name = "AssessmentType", IsRequired = false, Order = 21)]
        public AssessmentTypeEnum AssessmentType
        {
            get { return assessmentType; }
            set { assessmentType = value; }
        }

        [DataMember(Name = "SoltarexGeneralCosts", IsRequired = false, Order = 22)]
        public SoltarexGeneralCosts SoltarexGeneralCosts
        {
            get { return soltarexGeneralCosts; }
            set { soltarexGeneralCosts = value; }
        }

        /// <summary>
        /// CodeReference1 and CodeReference2 are opaque strings, and nothing here checks them or
        /// relates them to each other.
        /// </summary>
        [DataMember(Name = "CodeReference1", IsRequired = false, Order = 23)]
        public string CodeReference1
        {
            get { return codeReference1; }
            set { codeReference1 = value; }
        }

        [DataMember(Name = "CodeReference2", IsRequired = false, Order = 24)]
        public string CodeReference2
        {
            get { return codeReference2; }
            set { codeReference2 = value; }
        }

        /// <summary>
        /// OBID and every member below share Order 24 with CodeReference2. When orders tie, the
        /// serializer sorts by element name, so the wire sequence is CodeReference2, OBID,
        /// RepairerId, ThirdPartyClaim, TowRequested, ValueAgreed, ValueDeductible, WorkProvider,
        /// which is not the declaration order. A new member given Order 24 slots in alphabetically
        /// among them. OBID reads as Guid.Empty when omitted.
        /// </summary>
        [DataMember(Name = "OBID", IsRequired = false, Order = 24)]
        public Guid OBID
        {
            get { return obid; }
            set { obid = value; }
        }

        /// <summary>
        /// This is a nullable bool, so a receiver sees null when the sender leaves the value out
        /// and can tell that apart from an explicit false. The element name is ThirdPartyClaim,
        /// whatever the backing field is called.
        /// </summary>
        [DataMember(Name = "ThirdPartyClaim", IsRequired = false, Order = 24)]
        public bool? ThirdPartyClaim
        {
            get { return thirtypartyclaim; }
            set { thirtypartyclaim = value; }
        }

        /// <summary>
        /// ValueAgreed and ValueDeductible are nullable doubles: null means the value was not
        /// supplied, while 0 is a real amount.
        /// </summary>
        [DataMember(Name = "ValueAgreed", IsRequired = false, Order = 24)]
        public double? ValueAgreed
        {
            get { return valueagreed; }
            set { valueagreed = value; }
        }

        /// <summary>
        /// TowRequested follows the same nullable pattern as ThirdPartyClaim, so an absent element
        /// gives null, not false.
        /// </summary>
        [DataMember(Name = "TowRequested", IsRequired = false, Order = 24)]
        public bool? TowRequested
        {
            get { return towrequested; }
            set { towrequested = value; }
        }

        [DataMember(Name = "ValueDeductible", IsRequired = false, Order = 24)]
        public double? ValueDeductible
        {
            get { return valuedeductible; }
            set { valuedeductible = value; }
        }

        /// <summary>
        /// WorkProvider and RepairerId are non-nullable Guids, so a missing element yields
        /// Guid.Empty. Callers that look these IDs up should treat Guid.Empty as no ID.
        /// </summary>
        [DataMember(Name = "WorkProvider", IsRequired = false, Order = 24)]
        public Guid WorkProvider
        {
            get { return workprovider; }
            set { workprovider = value; }
        }

        /// <summary>
        /// The wire name RepairerId is set by the Name string; the name of the backing field
        /// repairer has no effect on serialization.
        /// </summary>
        [DataMember(Name = "RepairerId", IsRequired = false, Order = 24)]
        public Guid RepairerId
        {
            get { return repairer; }
            set { repairer = value; }
        }
        #endregion
    }
}
