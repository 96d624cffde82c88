/*
 * Describes a claim entity. Apart from one helper field, its data lives in the name-keyed
 * attribute store and association collection it inherits from DocumentEntity. The constructor
 * registers each attribute with a number and the CLR type its property expects. Only then does it
 * wrap that store in a ClaimIsNull helper, which IsNull exposes. Each typed property reads or
 * writes one entry, keyed by a string constant from the nested Attribute class, and casts it back
 * to its declared type on read. Relation properties do the same against the inherited Associated
 * collection, keyed by the nested Association class: four return one linked object and one returns
 * a list of assessor fees.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// These class-level entries name the associations. Each relation property below indexes
    /// Associated with the same string that appears first in one of these entries, so the two
    /// spellings are kept identical. AssessorFee is the only entry with 0 in the third position. It
    /// is also the only relation exposed below as a list rather than as a single object.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CCLAIM")]
    [Versioned]
    [Association("CityCode", "CityCode", 1, AggregationType.Association, true)]
    [Association("CountryState", "CountryState", 1, AggregationType.Association, true)]
    [Association("ThirdPartyIns", "ThirdPartyInsured", 1, AggregationType.Association, true)]
    [Association("Warranty", "Warranty", 1, AggregationType.Association, true)]
    [Association("Claim", "Assessment", 1, AggregationType.Aggregation, false)]
    [Association("AssessorFee", "AssessorFee", 0, AggregationType.Aggregation, true)]
    public class Claim : DocumentEntity
    {
        /// <summary>
        /// Set once in the constructor and never reassigned in this class, so IsNull keeps
        /// returning the same helper built over this instance's Attributes. Formatter-based
        /// deserialization does not run the constructor, so on that path this field comes back from
        /// serialized state rather than being rebuilt.
        /// </summary>
        ClaimIsNull m_IsNull;

        /// <summary>
        /// Getter only: callers can use the helper but cannot replace it with one built over a
        /// different store.
        /// </summary>
        public ClaimIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #region Attributes

        /// <summary>
        /// Registers each attribute under its key from the Attribute class, with a number and a CLR
        /// type. Every property accessor indexes Attributes by these same keys, so each attribute a
        /// property uses is registered here, and the constructor calls this first. Every non-string
        /// attribute passes 0 as the number, and every String passes a positive value except
        /// CauseOfAccident. The typeof argument and the cast in the matching property are kept in
        /// step by hand, and nothing in this class checks that they agree.
        /// </summary>
        private void InitialiseAttributes()
        {
            // String sizes in this list run from 20 for PartnerNumber, OtherReference and
            // RequestNumber up to 2000 for PolicieAccidentDesc. The setters below never compare a
            // value's length with these numbers.
            AddAttributeInfo(Attribute.AdminDataA, 100, typeof (String));
            AddAttributeInfo(Attribute.AdminDataB, 100, typeof(String));
            AddAttributeInfo(Attribute.AdminDataC, 100, typeof(String));
            AddAttributeInfo(Attribute.AdminDataD, 100, typeof(String));
            AddAttributeInfo(Attribute.AssessorCode, 50, typeof(String));
            AddAttributeInfo(Attribute.AuthorizedBy, 100, typeof(String));
            // The only String registered with 0, the number otherwise used here only by non-string
            // types.
            AddAttributeInfo(Attribute.CauseOfAccident, 0, typeof(String));
            AddAttributeInfo(Attribute.ClaimAuthSite, 80, typeof(String));
            AddAttributeInfo(Attribute.ClaimHandlerSite, 80, typeof(String));
            AddAttributeInfo(Attribute.ClaimReferenceNumber, 50, typeof(String));
            AddAttributeInfo(Attribute.CodeReference1, 100, typeof(String));
            AddAttributeInfo(Attribute.CodeReference2, 100, typeof(String));
            AddAttributeInfo(Attribute.CreatedBy, 100, typeof(String));
            AddAttributeInfo(Attribute.DateBookedInForRepair, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.DateDocumentsVerified, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.DateOfDecision, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.DateOfIncident, 0, typeof(DateTime));
            // A Boolean kept beside the DateTime DateOfIncident as an entry of its own; nothing in
            // this class updates one when the other changes.
            AddAttributeInfo(Attribute.DateOfIncidentTBA, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.DateOfInspection, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.DateOfNextVisit, 0, typeof(DateTime));
            // Deductions and discounts come in pairs: the fixed amount is a Currency and the
            // percentage a Double. The matching properties cast to those same types, so a
            // percentage written into the store as a boxed Int32 would throw InvalidCastException
            // when read.
            AddAttributeInfo(Attribute.DeducInFixedAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.DeducInPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.DeducMinAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.DiscountMANInFixedAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.DiscountMANInPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.DiscountPAInFixedAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.DiscountPAInPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.DiscountPPInFixedAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.DiscountPPInPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.DocumentsVerified, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.DriverPolicySeen, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.Estimaticm, 0, typeof(Currency));
            AddAttributeInfo(Attribute.FIRNumber, 30, typeof(String));
            AddAttributeInfo(Attribute.Franchise, 0, typeof(Currency));
            AddAttributeInfo(Attribute.FraudInquiry, 0, typeof(Boolean));
            // Enum-typed entries are registered with their enum type, and their properties unbox
            // straight to that enum.
            AddAttributeInfo(Attribute.FraudInquiryReason, 0, typeof(FraudInquiryReasonEnum));
            AddAttributeInfo(Attribute.HandlingFee, 0, typeof(Currency));
            AddAttributeInfo(Attribute.IncidentSite, 80, typeof(String));
            AddAttributeInfo(Attribute.InspectionRequest, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.InspectionSite, 35, typeof(String));
            AddAttributeInfo(Attribute.InspectionSiteVehPresent, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.InsuredAmount, 0, typeof(Currency));
            AddAttributeInfo(Attribute.InsuredName, 35, typeof(String));
            AddAttributeInfo(Attribute.InternalReference, 75, typeof(String));
            AddAttributeInfo(Attribute.IOTReference, 0, typeof(IOTReferenceEnum));
            // Four flags registered as independent entries; nothing in this class keeps them
            // consistent with each other or with the deduction amounts above.
            AddAttributeInfo(Attribute.IsDeducAftVatInFixAmt, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.IsDeducAftVatInPcnt, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.IsDeducBefVatInFixAmt, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.IsDeducBefVatInPcnt, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.Malfunctions, 0, typeof(Currency));
            AddAttributeInfo(Attribute.NonAgreement, 0, typeof(Currency));
            // Each of the two enum reasons has its own 256-size text entry right after it; writing
            // the enum never touches the text, or the other way round.
            AddAttributeInfo(Attribute.NonAssessmentReason, 0, typeof(NonAssessmentReasonEnum));
            AddAttributeInfo(Attribute.NonAssessmentReasonText, 256, typeof(String));
            AddAttributeInfo(Attribute.NonRepairReason, 0, typeof(NonRepairReasonEnum));
            AddAttributeInfo(Attribute.NonRepairReasonText, 256, typeof(String));
            // The counts are Int32, and nothing here keeps them non-negative; the setters store
            // whatever value is passed.
            AddAttributeInfo(Attribute.NumberOfIncidents, 0, typeof(Int32));
            AddAttributeInfo(Attribute.NumberOfTPs, 0, typeof(Int32));
            AddAttributeInfo(Attribute.NumberOfVisits, 0, typeof(Int32));
            AddAttributeInfo(Attribute.OriginalManufacturer, 70, typeof(String));
            AddAttributeInfo(Attribute.OriginalModel, 50, typeof(String));
            AddAttributeInfo(Attribute.OtherReference, 20, typeof(String));
            AddAttributeInfo(Attribute.PartnerNumber, 20, typeof(String));
            AddAttributeInfo(Attribute.PartsOrderDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.PartsOrdered, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.PoliceDept, 100, typeof(String));
            AddAttributeInfo(Attribute.PoliceHearingDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.PoliceReg, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.PolicieAccidentDesc, 2000, typeof(String));
            AddAttributeInfo(Attribute.PreviousClaimReference, 30, typeof(String));
            AddAttributeInfo(Attribute.PreviousDamages, 0, typeof(Currency));
            AddAttributeInfo(Attribute.ReferenceName, 35, typeof(String));
            AddAttributeInfo(Attribute.RemainsDesc, 250, typeof(String));
            AddAttributeInfo(Attribute.RepairCompleteDate, 0, typeof(DateTime));
            // RepairDuration is registered as Int32 while RepairEstDuration is a Double, so their
            // getters unbox to different types and a boxed value from one entry would not read
            // back through the other.
            AddAttributeInfo(Attribute.RepairDuration, 0, typeof(Int32));
            AddAttributeInfo(Attribute.RepairerTBA, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.RepairEstCost, 0, typeof(Currency));
            AddAttributeInfo(Attribute.RepairEstCostTBA, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.RepairEstDuration, 0, typeof(Double));
            AddAttributeInfo(Attribute.RepairStartDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.RepairUpdCompleteDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.RequestNumber, 20, typeof(String));
            AddAttributeInfo(Attribute.ThirdPartyClaim, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.Vip, 0, typeof(Boolean));
        }

        #endregion

        /// <summary>
        /// Order matters here: attributes are registered first, and only then is ClaimIsNull built
        /// over Attributes, so the helper is created after the store already holds every entry.
        /// </summary>
        public Claim()
        {
            InitialiseAttributes();
            m_IsNull = new ClaimIsNull(Attributes);
        }

        #region Properties

        /// <summary>
        /// String properties read with as, so an empty (null) entry or one holding a non-string
        /// value yields null instead of throwing. The setter stores the value as given, null
        /// included, with no check against the size registered for it.
        /// </summary>
        public String					AdminDataA
        {
            get { return Attributes[Claim.Attribute.AdminDataA].Value as String; }
            set { Attributes[Claim.Attribute.AdminDataA].Value = value; }
        }

        public String					AdminDataB
        {
            get { return Attributes[Claim.Attribute.AdminDataB].Value as String; }
            set { Attributes[Claim.Attribute.AdminDataB].Value = value; }
        }

        public String					AdminDataC
        {
            get { return Attributes[Claim.Attribute.AdminDataC].Value as String; }
            set { Attributes[Claim.Attribute.AdminDataC].Value = value; }
        }

        public String					AdminDataD
        {
            get { return Attributes[Claim.Attribute.AdminDataD].Value as String; }
            set { Attributes[Claim.Attribute.AdminDataD].Value = value; }
        }

        public String					AssessorCode
        {
            get { return Attributes[Claim.Attribute.AssessorCode].Value as String; }
            set { Attributes[Claim.Attribute.AssessorCode].Value = value; }
        }

        public String					AuthorizedBy
        {
            get { return Attributes[Claim.Attribute.AuthorizedBy].Value as String; }
            set { Attributes[Claim.Attribute.AuthorizedBy].Value = value; }
        }

        public String					CauseOfAccident
        {
            get { return Attributes[Claim.Attribute.CauseOfAccident].Value as String; }
            set { Attributes[Claim.Attribute.CauseOfAccident].Value = value; }
        }

        public String					ClaimAuthSite
        {
            get { return Attributes[Claim.Attribute.ClaimAuthSite].Value as String; }
            set { Attributes[Claim.Attribute.ClaimAuthSite].Value = value; }
        }

        public String					ClaimHandlerSite
        {
            get { return Attributes[Claim.Attribute.ClaimHandlerSite].Value as String; }
            set { Attributes[Claim.Attribute.ClaimHandlerSite].Value = value; }
        }

        public String					ClaimReferenceNumber
        {
            get { return Attributes[Claim.Attribute.ClaimReferenceNumber].Value as String; }
            set { Attributes[Claim.Attribute.ClaimReferenceNumber].Value = value; }
        }

        public String					CodeReference1
        {
            get { return Attributes[Claim.Attribute.CodeReference1].Value as String; }
            set { Attributes[Claim.Attribute.CodeReference1].Value = value; }
        }

        public String					CodeReference2
        {
            get { return Attributes[Claim.Attribute.CodeReference2].Value as String; }
            set { Attributes[Claim.Attribute.CodeReference2].Value = value; }
        }

        public String					CreatedBy
        {
            get { return Attributes[Claim.Attribute.CreatedBy].Value as String; }
            set { Attributes[Claim.Attribute.CreatedBy].Value = value; }
        }

        /// <summary>
        /// Value-typed properties read with an explicit cast, which unboxes. A null entry throws
        /// NullReferenceException, and an entry boxed as any other type throws
        /// InvalidCastException, so these getters assume an exact DateTime has been stored. Writes
        /// box the DateTime passed in.
        /// </summary>
        public DateTime					DateBookedInForRepair
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateBookedInForRepair].Value; }
            set { Attributes[Claim.Attribute.DateBookedInForRepair].Value = value; }
        }

        /// <summary>
        /// Kept separately from the DocumentsVerified flag below; setting the date does not set the
        /// flag, and clearing the flag leaves the date as stored.
        /// </summary>
        public DateTime					DateDocumentsVerified
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateDocumentsVerified].Value; }
            set { Attributes[Claim.Attribute.DateDocumentsVerified].Value = value; }
        }

        public DateTime					DateOfDecision
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateOfDecision].Value; }
            set { Attributes[Claim.Attribute.DateOfDecision].Value = value; }
        }

        public DateTime					DateOfIncident
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateOfIncident].Value; }
            set { Attributes[Claim.Attribute.DateOfIncident].Value = value; }
        }

        /// <summary>
        /// Same unboxing rule as the DateTime properties, with Boolean as the boxed type the getter
        /// expects.
        /// </summary>
        public Boolean					DateOfIncidentTBA
        {
            get { return (Boolean)Attributes[Claim.Attribute.DateOfIncidentTBA].Value; }
            set { Attributes[Claim.Attribute.DateOfIncidentTBA].Value = value; }
        }

        public DateTime					DateOfInspection
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateOfInspection].Value; }
            set { Attributes[Claim.Attribute.DateOfInspection].Value = value; }
        }

        /// <summary>
        /// The next-visit date and NumberOfVisits are independent entries; neither is advanced when
        /// the other changes.
        /// </summary>
        public DateTime					DateOfNextVisit
        {
            get { return (DateTime)Attributes[Claim.Attribute.DateOfNextVisit].Value; }
            set { Attributes[Claim.Attribute.DateOfNextVisit].Value = value; }
        }

        /// <summary>
        /// The fixed deduction and DeducMinAmount are separate Currency entries, and nothing here
        /// compares them, so the minimum may exceed the fixed amount.
        /// </summary>
        public Currency					DeducInFixedAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.DeducInFixedAmount].Value; }
            set { Attributes[Claim.Attribute.DeducInFixedAmount].Value = value; }
        }

        /// <summary>
        /// The setter takes a Double, so DeducInPcnt = 5 converts 5 to 5.0 before boxing, and the
        /// getter returns 5.0. Storing 5 directly through Attributes would box an Int32 and make
        /// this getter throw InvalidCastException.
        /// </summary>
        public Double					DeducInPcnt
        {
            get { return (Double)Attributes[Claim.Attribute.DeducInPcnt].Value; }
            set { Attributes[Claim.Attribute.DeducInPcnt].Value = value; }
        }

        public Currency					DeducMinAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.DeducMinAmount].Value; }
            set { Attributes[Claim.Attribute.DeducMinAmount].Value = value; }
        }

        /// <summary>
        /// The MAN, PA and PP discounts each have a Currency fixed amount and a Double percentage
        /// held as two independent entries; neither property derives from, or clears, the other.
        /// </summary>
        public Currency					DiscountMANInFixedAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.DiscountMANInFixedAmount].Value; }
            set { Attributes[Claim.Attribute.DiscountMANInFixedAmount].Value = value; }
        }

        public Double					DiscountMANInPcnt
        {
            get { return (Double)Attributes[Claim.Attribute.DiscountMANInPcnt].Value; }
            set { Attributes[Claim.Attribute.DiscountMANInPcnt].Value = value; }
        }

        public Currency					DiscountPAInFixedAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.DiscountPAInFixedAmount].Value; }
            set { Attributes[Claim.Attribute.DiscountPAInFixedAmount].Value = value; }
        }

        public Double					DiscountPAInPcnt
        {
            get { return (Double)Attributes[Claim.Attribute.DiscountPAInPcnt].Value; }
            set { Attributes[Claim.Attribute.DiscountPAInPcnt].Value = value; }
        }

        public Currency					DiscountPPInFixedAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.DiscountPPInFixedAmount].Value; }
            set { Attributes[Claim.Attribute.DiscountPPInFixedAmount].Value = value; }
        }

        public Double					DiscountPPInPcnt
        {
            get { return (Double)Attributes[Claim.Attribute.DiscountPPInPcnt].Value; }
            set { Attributes[Claim.Attribute.DiscountPPInPcnt].Value = value; }
        }

        public Boolean					DocumentsVerified
        {
            get { return (Boolean)Attributes[Claim.Attribute.DocumentsVerified].Value; }
            set { Attributes[Claim.Attribute.DocumentsVerified].Value = value; }
        }

        public Boolean					DriverPolicySeen
        {
            get { return (Boolean)Attributes[Claim.Attribute.DriverPolicySeen].Value; }
            set { Attributes[Claim.Attribute.DriverPolicySeen].Value = value; }
        }

        public Currency					Estimaticm
        {
            get { return (Currency)Attributes[Claim.Attribute.Estimaticm].Value; }
            set { Attributes[Claim.Attribute.Estimaticm].Value = value; }
        }

        public String					FIRNumber
        {
            get { return Attributes[Claim.Attribute.FIRNumber].Value as String; }
            set { Attributes[Claim.Attribute.FIRNumber].Value = value; }
        }

        public Currency					Franchise
        {
            get { return (Currency)Attributes[Claim.Attribute.Franchise].Value; }
            set { Attributes[Claim.Attribute.Franchise].Value = value; }
        }

        /// <summary>
        /// FraudInquiry and FraudInquiryReason are separate entries, so setting the flag to false
        /// leaves any stored reason as it was.
        /// </summary>
        public Boolean					FraudInquiry
        {
            get { return (Boolean)Attributes[Claim.Attribute.FraudInquiry].Value; }
            set { Attributes[Claim.Attribute.FraudInquiry].Value = value; }
        }

        /// <summary>
        /// The setter boxes a FraudInquiryReasonEnum, which is the type this getter unboxes to.
        /// </summary>
        public FraudInquiryReasonEnum	FraudInquiryReason
        {
            get { return (FraudInquiryReasonEnum)Attributes[Claim.Attribute.FraudInquiryReason].Value; }
            set { Attributes[Claim.Attribute.FraudInquiryReason].Value = value; }
        }
         
        public Currency					HandlingFee
        {
            get { return (Currency)Attributes[Claim.Attribute.HandlingFee].Value; }
            set { Attributes[Claim.Attribute.HandlingFee].Value = value; }
        }

        public String					IncidentSite
        {
            get { return Attributes[Claim.Attribute.IncidentSite].Value as String; }
            set { Attributes[Claim.Attribute.IncidentSite].Value = value; }
        }

        public Boolean					InspectionRequest
        {
            get { return (Boolean)Attributes[Claim.Attribute.InspectionRequest].Value; }
            set { Attributes[Claim.Attribute.InspectionRequest].Value = value; }
        }

        public String					InspectionSite
        {
            get { return Attributes[Claim.Attribute.InspectionSite].Value as String; }
            set { Attributes[Claim.Attribute.InspectionSite].Value = value; }
        }

        public Boolean					InspectionSiteVehPresent
        {
            get { return (Boolean)Attributes[Claim.Attribute.InspectionSiteVehPresent].Value; }
            set { Attributes[Claim.Attribute.InspectionSiteVehPresent].Value = value; }
        }

        public Currency					InsuredAmount
        {
            get { return (Currency)Attributes[Claim.Attribute.InsuredAmount].Value; }
            set { Attributes[Claim.Attribute.InsuredAmount].Value = value; }
        }

        public String					InsuredName
        {
            get { return Attributes[Claim.Attribute.InsuredName].Value as String; }
            set { Attributes[Claim.Attribute.InsuredName].Value = value; }
        }

        public String					InternalReference
        {
            get { return Attributes[Claim.Attribute.InternalReference].Value as String; }
            set { Attributes[Claim.Attribute.InternalReference].Value = value; }
        }

        public IOTReferenceEnum			IOTReference
        {
            get { return (IOTReferenceEnum)Attributes[Claim.Attribute.IOTReference].Value; }
            set { Attributes[Claim.Attribute.IOTReference].Value = value; }
        }

        /// <summary>
        /// Each flag is written on its own, so nothing here stops IsDeducAftVatInPcnt and
        /// IsDeducBefVatInPcnt, for example, from both being true.
        /// </summary>
        public Boolean					IsDeducAftVatInFixAmt
        {
            get { return (Boolean)Attributes[Claim.Attribute.IsDeducAftVatInFixAmt].Value; }
            set { Attributes[Claim.Attribute.IsDeducAftVatInFixAmt].Value = value; }
        }

        public Boolean					IsDeducAftVatInPcnt
        {
            get { return (Boolean)Attributes[Claim.Attribute.IsDeducAftVatInPcnt].Value; }
            set { Attributes[Claim.Attribute.IsDeducAftVatInPcnt].Value = value; }
        }

        public Boolean					IsDeducBefVatInFixAmt
        {
            get { return (Boolean)Attributes[Claim.Attribute.IsDeducBefVatInFixAmt].Value; }
            set { Attributes[Claim.Attribute.IsDeducBefVatInFixAmt].Value = value; }
        }

        public Boolean					IsDeducBefVatInPcnt
        {
            get { return (Boolean)Attributes[Claim.Attribute.IsDeducBefVatInPcnt].Value; }
            set { Attributes[Claim.Attribute.IsDeducBefVatInPcnt].Value = value; }
        }

        public Currency					Malfunctions
        {
            get { return (Currency)Attributes[Claim.Attribute.Malfunctions].Value; }
            set { Attributes[Claim.Attribute.Malfunctions].Value = value; }
        }

        public Currency					NonAgreement
        {
            get { return (Currency)Attributes[Claim.Attribute.NonAgreement].Value; }
            set { Attributes[Claim.Attribute.NonAgreement].Value = value; }
        }

        public NonAssessmentReasonEnum	NonAssessmentReason
        {
            get { return (NonAssessmentReasonEnum)Attributes[Claim.Attribute.NonAssessmentReason].Value; }
            set { Attributes[Claim.Attribute.NonAssessmentReason].Value = value; }
        }

        public String					NonAssessmentReasonText
        {
            get { return Attributes[Claim.Attribute.NonAssessmentReasonText].Value as String; }
            set { Attributes[Claim.Attribute.NonAssessmentReasonText].Value = value; }
        }

        /// <summary>
        /// As with NonAssessmentReason, the enum and its text are separate entries, and changing
        /// one leaves the other as stored.
        /// </summary>
        public NonRepairReasonEnum		NonRepairReason
        {
            get { return (NonRepairReasonEnum)Attributes[Claim.Attribute.NonRepairReason].Value; }
            set { Attributes[Claim.Attribute.NonRepairReason].Value = value; }
        }

        public String					NonRepairReasonText
        {
            get { return Attributes[Claim.Attribute.NonRepairReasonText].Value as String; }
            set { Attributes[Claim.Attribute.NonRepairReasonText].Value = value; }
        }

        /// <summary>
        /// Example: NumberOfIncidents = 3 boxes an Int32 3, and the getter unboxes it back to 3. A
        /// value boxed as Int64 by code writing to Attributes directly would make this getter throw
        /// InvalidCastException.
        /// </summary>
        public Int32					NumberOfIncidents
        {
            get { return (Int32)Attributes[Claim.Attribute.NumberOfIncidents].Value; }
            set { Attributes[Claim.Attribute.NumberOfIncidents].Value = value; }
        }

        public Int32					NumberOfTPs
        {
            get { return (Int32)Attributes[Claim.Attribute.NumberOfTPs].Value; }
            set { Attributes[Claim.Attribute.NumberOfTPs].Value = value; }
        }

        public Int32					NumberOfVisits
        {
            get { return (Int32)Attributes[Claim.Attribute.NumberOfVisits].Value; }
            set { Attributes[Claim.Attribute.NumberOfVisits].Value = value; }
        }

        public String					OriginalManufacturer
        {
            get { return Attributes[Claim.Attribute.OriginalManufacturer].Value as String; }
            set { Attributes[Claim.Attribute.OriginalManufacturer].Value = value; }
        }

        public String					OriginalModel
        {
            get { return Attributes[Claim.Attribute.OriginalModel].Value as String; }
            set { Attributes[Claim.Attribute.OriginalModel].Value = value; }
        }

        public String					OtherReference
        {
            get { return Attributes[Claim.Attribute.OtherReference].Value as String; }
            set { Attributes[Claim.Attribute.OtherReference].Value = value; }
        }

        public String					PartnerNumber
        {
            get { return Attributes[Claim.Attribute.PartnerNumber].Value as String; }
            set { Attributes[Claim.Attribute.PartnerNumber].Value = value; }
        }

        /// <summary>
        /// Kept apart from the PartsOrdered flag below; setting either leaves the other unchanged.
        /// </summary>
        public DateTime					PartsOrderDate
        {
            get { return (DateTime)Attributes[Claim.Attribute.PartsOrderDate].Value; }
            set { Attributes[Claim.Attribute.PartsOrderDate].Value = value; }
        }

        public Boolean					PartsOrdered
        {
            get { return (Boolean)Attributes[Claim.Attribute.PartsOrdered].Value; }
            set { Attributes[Claim.Attribute.PartsOrdered].Value = value; }
        }

        public String					PoliceDept
        {
            get { return Attributes[Claim.Attribute.PoliceDept].Value as String; }
            set { Attributes[Claim.Attribute.PoliceDept].Value = value; }
        }

        public DateTime					PoliceHearingDate
        {
            get { return (DateTime)Attributes[Claim.Attribute.PoliceHearingDate].Value; }
            set { Attributes[Claim.Attribute.PoliceHearingDate].Value = value; }
        }

        public Boolean					PoliceReg
        {
            get { return (Boolean)Attributes[Claim.Attribute.PoliceReg].Value; }
            set { Attributes[Claim.Attribute.PoliceReg].Value = value; }
        }

        public String					PolicieAccidentDesc
        {
            get { return Attributes[Claim.Attribute.PolicieAccidentDesc].Value as String; }
            set { Attributes[Claim.Attribute.PolicieAccidentDesc].Value = value; }
        }

        public String					PreviousClaimReference
        {
            get { return Attributes[Claim.Attribute.PreviousClaimReference].Value as String; }
            set { Attributes[Claim.Attribute.PreviousClaimReference].Value = value; }
        }

        public Currency					PreviousDamages
        {
            get { return (Currency)Attributes[Claim.Attribute.PreviousDamages].Value; }
            set { Attributes[Claim.Attribute.PreviousDamages].Value = value; }
        }

        public String					ReferenceName
        {
            get { return Attributes[Claim.Attribute.ReferenceName].Value as String; }
            set { Attributes[Claim.Attribute.ReferenceName].Value = value; }
        }

        public String					RemainsDesc
        {
            get { return Attributes[Claim.Attribute.RemainsDesc].Value as String; }
            set { Attributes[Claim.Attribute.RemainsDesc].Value = value; }
        }

        public DateTime					RepairCompleteDate
        {
            get { return (DateTime)Attributes[Claim.Attribute.RepairCompleteDate].Value; }
            set { Attributes[Claim.Attribute.RepairCompleteDate].Value = value; }
        }

        /// <summary>
        /// Stored as Int32, unlike RepairEstDuration, which is a Double; each getter unboxes only
        /// its own registered type.
        /// </summary>
        public Int32					RepairDuration
        {
            get { return (Int32)Attributes[Claim.Attribute.RepairDuration].Value; }
            set { Attributes[Claim.Attribute.RepairDuration].Value = value; }
        }

        public Boolean					RepairerTBA
        {
            get { return (Boolean)Attributes[Claim.Attribute.RepairerTBA].Value; }
            set { Attributes[Claim.Attribute.RepairerTBA].Value = value; }
        }

        public Currency					RepairEstCost
        {
            get { return (Currency)Attributes[Claim.Attribute.RepairEstCost].Value; }
            set { Attributes[Claim.Attribute.RepairEstCost].Value = value; }
        }

        /// <summary>
        /// A Boolean beside RepairEstCost, written separately; setting it neither clears nor keeps
        /// the cost on its own.
        /// </summary>
        public Boolean					RepairEstCostTBA
        {
            get { return (Boolean)Attributes[Claim.Attribute.RepairEstCostTBA].Value; }
            set { Attributes[Claim.Attribute.RepairEstCostTBA].Value = value; }
        }

        public Double					RepairEstDuration
        {
            get { return (Double)Attributes[Claim.Attribute.RepairEstDuration].Value; }
            set { Attributes[Claim.Attribute.RepairEstDuration].Value = value; }
        }

        /// <summary>
        /// The start, complete and updated-complete dates are independent entries with no ordering
        /// enforced here, so RepairCompleteDate may be earlier than RepairStartDate.
        /// </summary>
        public DateTime					RepairStartDate
        {
            get { return (DateTime)Attributes[Claim.Attribute.RepairStartDate].Value; }
            set { Attributes[Claim.Attribute.RepairStartDate].Value = value; }
        }

        public DateTime					RepairUpdCompleteDate
        {
            get { return (DateTime)Attributes[Claim.Attribute.RepairUpdCompleteDate].Value; }
            set { Attributes[Claim.Attribute.RepairUpdCompleteDate].Value = value; }
        }

        public String					RequestNumber
        {
            get { return Attributes[Claim.Attribute.RequestNumber].Value as String; }
            set { Attributes[Claim.Attribute.RequestNumber].Value = value; }
        }

        /// <summary>
        /// A flag only; the ThirdPartyIns relation below is set separately and is not checked
        /// against it.
        /// </summary>
        public Boolean					ThirdPartyClaim
        {
            get { return (Boolean)Attributes[Claim.Attribute.ThirdPartyClaim].Value; }
            set { Attributes[Claim.Attribute.ThirdPartyClaim].Value = value; }
        }

        public Boolean					Vip
        {
            get { return (Boolean)Attributes[Claim.Attribute.Vip].Value; }
            set { Attributes[Claim.Attribute.Vip].Value = value; }
        }


        #endregion Properties

        #region Relations

        /// <summary>
        /// Relation getters take the single object from the association entry and cast it. The
        /// setter writes through the list view with Replace, so reads and writes both go through
        /// the one Associated entry keyed by the Association constant.
        /// </summary>
        public CityCode	CityCode
        {
            get { return (CityCode)Associated[Association.CityCode].AsObject; }
            set { Associated[Association.CityCode].AsList.Replace(value); }
        }

        public CountryState	CountryState
        {
            get { return (CountryState)Associated[Association.CountryState].AsObject; }
            set { Associated[Association.CountryState].AsList.Replace(value); }
        }

        public ThirdPartyInsured	ThirdPartyIns
        {
            get { return (ThirdPartyInsured)Associated[Association.ThirdPartyIns].AsObject; }
            set { Associated[Association.ThirdPartyIns].AsList.Replace(value); }
        }

        public Warranty	Warranty
        {
            get { return (Warranty)Associated[Association.Warranty].AsObject; }
            set { Associated[Association.Warranty].AsList.Replace(value); }
        }

        /// <summary>
        /// Read-only: fees are changed by working on the returned list, not by assigning a new one.
        /// A non-null AsList of any other runtime type makes the cast throw InvalidCastException.
        /// </summary>
        public EntityList<AssessorFee>	AssessorFee
        {
            get { return (EntityList<AssessorFee>)Associated[Association.AssessorFee].AsList; }
        }

        #endregion Relations

        #region Enums

		/// <summary>
		/// Keys into Associated used by the relation properties. Each value equals its name and the
		/// first argument of a class-level Association entry. Inside Claim's body, Association
		/// refers to this nested class.
		/// </summary>
		public static class Association
		{
			public const string CityCode = "CityCode"; 
			public const string CountryState = "CountryState"; 
			public const string ThirdPartyIns = "ThirdPartyIns"; 
			public const string Warranty = "Warranty"; 
			public const string AssessorFee = "AssessorFee";
		}

        /// <summary>
        /// Keys into Attributes, shared by InitialiseAttributes and every property, so changing a
        /// value here changes the key on both sides at once. Inside Claim, Attribute means this
        /// nested class rather than System.Attribute, which is why InitialiseAttributes can use it
        /// unqualified. Adding an attribute takes three things: a constant here, a registration
        /// with its type, and a property whose cast matches that type.
        /// </summary>
        public static class Attribute
        {
            /// <summary>
            /// Each value is the same text as its name. The store is keyed by these strings, so two
            /// constants with equal values would address one shared entry.
            /// </summary>
            public const string AdminDataA = "AdminDataA";
            public const string AdminDataB = "AdminDataB";
            public const string AdminDataC = "AdminDataC";
            public const string AdminDataD = "AdminDataD";
            public const string AssessorCode = "AssessorCode";
            public const string AuthorizedBy = "AuthorizedBy";
            public const string CauseOfAccident = "CauseOfAccident";
            public const string ClaimAuthSite = "ClaimAuthSite";
            public const string ClaimHandlerSite = "ClaimHandlerSite";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string CodeReference1 = "CodeReference1";
            public const string CodeReference2 = "CodeReference2";
            public const string CreatedBy = "CreatedBy";
            public const string DateBookedInForRepair = "DateBookedInForRepair";
            public const string DateDocumentsVerified = "DateDocumentsVerified";
            public const string DateOfDecision = "DateOfDecision";
            public const string DateOfIncident = "DateOfIncident";
            public const string DateOfIncidentTBA = "DateOfIncidentTBA";
            public const string DateOfInspection = "DateOfInspection";
            public const string DateOfNextVisit = "DateOfNextVisit";
            public const string DeducInFixedAmount = "DeducInFixedAmount";
            public const string DeducInPcnt = "DeducInPcnt";
            public const string DeducMinAmount = "DeducMinAmount";
            public const string DiscountMANInFixedAmount = "DiscountMANInFixedAmount";
            public const string DiscountMANInPcnt = "DiscountMANInPcnt";
            public const string DiscountPAInFixedAmount = "DiscountPAInFixedAmount";
            public const string DiscountPAInPcnt = "DiscountPAInPcnt";
            public const string DiscountPPInFixedAmount = "DiscountPPInFixedAmount";
            public const string DiscountPPInPcnt = "DiscountPPInPcnt";
            public const string DocumentsVerified = "DocumentsVerified";
            public const string DriverPolicySeen = "DriverPolicySeen";
            public const string Estimaticm = "Estimaticm";
            public const string FIRNumber = "FIRNumber";
            public const string Franchise = "Franchise";
            public const string FraudInquiry = "FraudInquiry";
            public const string FraudInquiryReason = "FraudInquiryReason";
            public const string HandlingFee = "HandlingFee";
            public const string IncidentSite = "IncidentSite";
            public const string InspectionRequest = "InspectionRequest";
            public const string InspectionSite = "InspectionSite";
            public const string InspectionSiteVehPresent = "InspectionSiteVehPresent";
            public const string InsuredAmount = "InsuredAmount";
            public const string InsuredName = "InsuredName";
            public const string InternalReference = "InternalReference";
            public const string IOTReference = "IOTReference";
            public const string IsDeducAftVatInFixAmt = "IsDeducAftVatInFixAmt";
            public const string IsDeducAftVatInPcnt = "IsDeducAftVatInPcnt";
            public const string IsDeducBefVatInFixAmt = "IsDeducBefVatInFixAmt";
            public const string IsDeducBefVatInPcnt = "IsDeducBefVatInPcnt";
            public const string Malfunctions = "Malfunctions";
            public const string NonAgreement = "NonAgreement";
            public const string NonAssessmentReason = "NonAssessmentReason";
            public const string NonAssessmentReasonText = "NonAssessmentReasonText";
            public const string NonRepairReason = "NonRepairReason";
            public const string NonRepairReasonText = "NonRepairReasonText";
            public const string NumberOfIncidents = "NumberOfIncidents";
            public const string NumberOfTPs = "NumberOfTPs";
            public const string NumberOfVisits = "NumberOfVisits";
            public const string OriginalManufacturer = "OriginalManufacturer";
            public const string OriginalModel = "OriginalModel";
            public const string OtherReference = "OtherReference";
            public const string PartnerNumber = "PartnerNumber";
            public const string PartsOrderDate = "PartsOrderDate";
            public const string PartsOrdered = "PartsOrdered";
            public const string PoliceDept = "PoliceDept";
            public const string PoliceHearingDate = "PoliceHearingDate";
            public const string PoliceReg = "PoliceReg";
            public const string PolicieAccidentDesc = "PolicieAccidentDesc";
            public const string PreviousClaimReference = "PreviousClaimReference";
            public const string PreviousDamages = "PreviousDamages";
            public const string ReferenceName = "ReferenceName";
            public const string RemainsDesc = "RemainsDesc";
            public const string RepairCompleteDate = "RepairCompleteDate";
            public const string RepairDuration = "RepairDuration";
            public const string RepairerTBA = "RepairerTBA";
            public const string RepairEstCost = "RepairEstCost";
            public const string RepairEstCostTBA = "RepairEstCostTBA";
            public const string RepairEstDuration = "RepairEstDuration";
            public const string RepairStartDate = "RepairStartDate";
            public const string RepairUpdCompleteDate = "RepairUpdCompleteDate";
            public const string RequestNumber = "RequestNumber";
            public const string ThirdPartyClaim = "ThirdPartyClaim";
            public const string Vip = "Vip";
        }

        #endregion
    }
}
