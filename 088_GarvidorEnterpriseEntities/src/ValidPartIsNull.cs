/*
 * Exposes read-only null tests over a valid-part attribute table, one getter per key. The
 * constructor forwards the AttributeHashtable to IsNullHelper. Every getter then indexes the
 * inherited m_Attributes with a string equal to its own name and returns whether the entry's Value
 * is null. Nothing is cached or cross-checked, so each flag reflects only its own entry at the
 * moment of the call.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class ValidPartIsNull : IsNullHelper
    {
        public ValidPartIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Amount, AmountBINP, AmountInpart, UserAmount, OemAmt and ChangeAmount are six separate
        /// keys, so a null in one says nothing about the others.
        /// </summary>
        public bool Amount{get{return m_Attributes["Amount"].Value == null;}}
        public bool AmountBINP{get{return m_Attributes["AmountBINP"].Value == null;}}
        /// <summary>
        /// AmountIndicator and AmtIndicatorBINP use different spellings, and each getter reads
        /// exactly the spelling in its own literal.
        /// </summary>
        public bool AmountIndicator{get{return m_Attributes["AmountIndicator"].Value == null;}}
        public bool AmountInpart{get{return m_Attributes["AmountInpart"].Value == null;}}
        public bool AmtIndicatorBINP{get{return m_Attributes["AmtIndicatorBINP"].Value == null;}}
        public bool BettermentDeductionPcnt{get{return m_Attributes["BettermentDeductionPcnt"].Value == null;}}
        public bool ChangeAmount{get{return m_Attributes["ChangeAmount"].Value == null;}}
        public bool CompanyType{get{return m_Attributes["CompanyType"].Value == null;}}
        /// <summary>
        /// DeprecVsInpartAmt is its own entry and is not derived here from DeprecAmount and
        /// AmountInpart.
        /// </summary>
        public bool DeprecAmount{get{return m_Attributes["DeprecAmount"].Value == null;}}
        public bool DeprecVsInpartAmt{get{return m_Attributes["DeprecVsInpartAmt"].Value == null;}}
        public bool DescriptionText{get{return m_Attributes["DescriptionText"].Value == null;}}
        public bool ExchangeRateVp{get{return m_Attributes["ExchangeRateVp"].Value == null;}}
        public bool FamilySGN{get{return m_Attributes["FamilySGN"].Value == null;}}
        public bool GroupSGN{get{return m_Attributes["GroupSGN"].Value == null;}}
        public bool InpartDiscount{get{return m_Attributes["InpartDiscount"].Value == null;}}
        public bool InpartGuidNumber{get{return m_Attributes["InpartGuidNumber"].Value == null;}}
        public bool InpartStatus{get{return m_Attributes["InpartStatus"].Value == null;}}
        public bool InpartStatusDsc{get{return m_Attributes["InpartStatusDsc"].Value == null;}}
        /// <summary>
        /// IsCalmeZa and IsInpart tell only whether the entry is null, not the value stored in it.
        /// </summary>
        public bool IsCalmeZa{get{return m_Attributes["IsCalmeZa"].Value == null;}}
        public bool IsInpart{get{return m_Attributes["IsInpart"].Value == null;}}
        public bool MaterialType{get{return m_Attributes["MaterialType"].Value == null;}}
        public bool NewPartType{get{return m_Attributes["NewPartType"].Value == null;}}
        public bool OemAmt{get{return m_Attributes["OemAmt"].Value == null;}}
        public bool PartNumber{get{return m_Attributes["PartNumber"].Value == null;}}
        public bool PartType{get{return m_Attributes["PartType"].Value == null;}}
        public bool PartVoucherPaid{get{return m_Attributes["PartVoucherPaid"].Value == null;}}
        public bool PosIdSGN{get{return m_Attributes["PosIdSGN"].Value == null;}}
        public bool PublicPrice{get{return m_Attributes["PublicPrice"].Value == null;}}
        public bool Reference{get{return m_Attributes["Reference"].Value == null;}}
        public bool ReturnedPart{get{return m_Attributes["ReturnedPart"].Value == null;}}
        public bool SendDateToInpart{get{return m_Attributes["SendDateToInpart"].Value == null;}}
        public bool TextNumSGN{get{return m_Attributes["TextNumSGN"].Value == null;}}
        public bool TotCode{get{return m_Attributes["TotCode"].Value == null;}}
        public bool UsedParts{get{return m_Attributes["UsedParts"].Value == null;}}
        public bool UserAmount{get{return m_Attributes["UserAmount"].Value == null;}}
        public bool VariantSGN{get{return m_Attributes["VariantSGN"].Value == null;}}
        /// <summary>
        /// The vipVehicle key starts with a lower-case letter, as does the property, so both must
        /// keep that spelling to match.
        /// </summary>
        public bool vipVehicle{get{return m_Attributes["vipVehicle"].Value == null;}}
        public bool GuideNumber{get{return m_Attributes["GuideNumber"].Value == null;}}
        /// <summary>
        /// ReferenceSequence is a separate key from Reference, and each is tested alone.
        /// </summary>
        public bool ReferenceSequence{get{return m_Attributes["ReferenceSequence"].Value == null;}}
        public bool RepairMethod{get{return m_Attributes["RepairMethod"].Value == null;}}
    }
}
