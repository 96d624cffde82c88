/*
 * Wraps an AttributeHashtable in serializable helper classes, one per entity, whose boolean
 * properties each report whether the entry stored under a fixed string key has a null Value. Every
 * class follows one pattern. The constructor hands the hashtable to the IsNullHelper base. Each
 * getter reads the inherited m_Attributes on every call, so nothing is cached and a result
 * reflects the entry at the moment it is read. No getter in this file assigns anything, so the
 * properties can be read in any order and any number of times. Classes that repeat a key, such as
 * RegNum or Name, each read it from the hashtable they were given.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Entities = Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Checks eight keys, Amount through UseTots. The [Serializable] attribute opts instances into
    /// .NET runtime serialization, which also needs the IsNullHelper base type to be serializable
    /// for the object graph to be written.
    /// </summary>
    [Serializable]
    public class ValidPartRepairTicketIsNull : IsNullHelper
    {
        /// <summary>
        /// Keeps no field of its own. m_Attributes, which every getter below reads, is not declared
        /// in this class and so comes from the IsNullHelper base that receives the hashtable here.
        /// </summary>
        public ValidPartRepairTicketIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// Returns true only when the Amount entry's Value is a null reference, so a stored 0
        /// counts as present and gives false. The getter dereferences the lookup result without a
        /// check, so an Amount entry is expected to exist.
        /// </summary>
        public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }


        /// <summary>
        /// The lookup uses the literal "DescriptionText", not the property name. Renaming the
        /// property leaves the lookup unchanged, while editing the literal changes which entry is
        /// read.
        /// </summary>
        public bool DescriptionText
        {
            get { return m_Attributes["DescriptionText"].Value == null; }
        }


        /// <summary>
        /// The key is spelled GuidInpartNumber with a lowercase p. Casing is part of the literal as
        /// written, so copy it exactly when reusing the key elsewhere.
        /// </summary>
        public bool GuidInpartNumber
        {
            get { return m_Attributes["GuidInpartNumber"].Value == null; }
        }


        public bool GuidNumber
        {
            get { return m_Attributes["GuidNumber"].Value == null; }
        }


        /// <summary>
        /// A Selected entry holding false still makes this return false, because false is not null.
        /// True means the entry has no value at all.
        /// </summary>
        public bool Selected
        {
            get { return m_Attributes["Selected"].Value == null; }
        }


        public bool Status
        {
            get { return m_Attributes["Status"].Value == null; }
        }


        public bool TotCode
        {
            get { return m_Attributes["TotCode"].Value == null; }
        }


        /// <summary>
        /// Nothing is cached, so two reads can disagree if the UseTots entry that m_Attributes
        /// reaches is changed between them.
        /// </summary>
        public bool UseTots
        {
            get { return m_Attributes["UseTots"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Runs through the valuation keys in alphabetical order of key, each with its own independent
    /// null test.
    /// </summary>
    [Serializable]
    public class ValuationIsNull : IsNullHelper
    {
        /// <summary>
        /// Passes the hashtable straight to the base and adds nothing, so building an instance does
        /// no lookups. Any missing key surfaces only when its getter is read.
        /// </summary>
        public ValuationIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// True only for a null AdjustmentPercent. A stored 0 percent gives false, since zero is a
        /// value.
        /// </summary>
        public bool AdjustmentPercent
        {
            get { return m_Attributes["AdjustmentPercent"].Value == null; }
        }


        public bool BasePrice
        {
            get { return m_Attributes["BasePrice"].Value == null; }
        }


        public bool BottomPrice
        {
            get { return m_Attributes["BottomPrice"].Value == null; }
        }


        public bool ConditionAdjustment
        {
            get { return m_Attributes["ConditionAdjustment"].Value == null; }
        }


        /// <summary>
        /// EditionMonth and EditionYear are tested separately. One can be null while the other is
        /// not, so a caller needing both must read both properties.
        /// </summary>
        public bool EditionMonth
        {
            get { return m_Attributes["EditionMonth"].Value == null; }
        }


        public bool EditionYear
        {
            get { return m_Attributes["EditionYear"].Value == null; }
        }


        /// <summary>
        /// Tells only whether FinalValuation holds a reference. To tell zero from a real figure,
        /// the caller has to read the value itself.
        /// </summary>
        public bool FinalValuation
        {
            get { return m_Attributes["FinalValuation"].Value == null; }
        }


        public bool GuideMileage
        {
            get { return m_Attributes["GuideMileage"].Value == null; }
        }


        public bool LowPrice
        {
            get { return m_Attributes["LowPrice"].Value == null; }
        }


        public bool MandMCode
        {
            get { return m_Attributes["MandMCode"].Value == null; }
        }


        public bool MarketValue
        {
            get { return m_Attributes["MarketValue"].Value == null; }
        }


        public bool MidPrice
        {
            get { return m_Attributes["MidPrice"].Value == null; }
        }


        public bool MileageAdjustment
        {
            get { return m_Attributes["MileageAdjustment"].Value == null; }
        }


        public bool MinusOptionsAdjustment
        {
            get { return m_Attributes["MinusOptionsAdjustment"].Value == null; }
        }


        /// <summary>
        /// ModifiersCondition, ModifiersMileage and ModifiersYear are three separate keys with no
        /// shared logic, so each must be checked on its own.
        /// </summary>
        public bool ModifiersCondition
        {
            get { return m_Attributes["ModifiersCondition"].Value == null; }
        }


        public bool ModifiersMileage
        {
            get { return m_Attributes["ModifiersMileage"].Value == null; }
        }


        public bool ModifiersYear
        {
            get { return m_Attributes["ModifiersYear"].Value == null; }
        }


        public bool OptionsAdjustment
        {
            get { return m_Attributes["OptionsAdjustment"].Value == null; }
        }


        public bool PageNumber
        {
            get { return m_Attributes["PageNumber"].Value == null; }
        }


        public bool PlateAdjustment
        {
            get { return m_Attributes["PlateAdjustment"].Value == null; }
        }


        public bool PriceSelected
        {
            get { return m_Attributes["PriceSelected"].Value == null; }
        }


        /// <summary>
        /// Reads the key "Reference". Whatever type that entry holds, only a null reference makes
        /// this true.
        /// </summary>
        public bool Reference
        {
            get { return m_Attributes["Reference"].Value == null; }
        }


        public bool RetailPrice
        {
            get { return m_Attributes["RetailPrice"].Value == null; }
        }


        public bool SalvageValue
        {
            get { return m_Attributes["SalvageValue"].Value == null; }
        }


        public bool SpecialEditionDate
        {
            get { return m_Attributes["SpecialEditionDate"].Value == null; }
        }


        public bool SpecialName
        {
            get { return m_Attributes["SpecialName"].Value == null; }
        }


        public bool SpecialTelephone
        {
            get { return m_Attributes["SpecialTelephone"].Value == null; }
        }


        public bool TopPrice
        {
            get { return m_Attributes["TopPrice"].Value == null; }
        }


        public bool ValuationGuide
        {
            get { return m_Attributes["ValuationGuide"].Value == null; }
        }


        /// <summary>
        /// VehicleMake and VehicleModel are independent checks: a non-null make says nothing about
        /// the model entry.
        /// </summary>
        public bool VehicleMake
        {
            get { return m_Attributes["VehicleMake"].Value == null; }
        }


        public bool VehicleModel
        {
            get { return m_Attributes["VehicleModel"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Holds a single check, for SectionReport, built on the same constructor and getter pattern as
    /// the larger helpers.
    /// </summary>
    [Serializable]
    public class VBlockCode_SectRepIsNull : IsNullHelper
    {
        /// <summary>
        /// Forwards the hashtable to IsNullHelper. A hashtable with no SectionReport entry is
        /// accepted here and matters only when the property is read.
        /// </summary>
        public VBlockCode_SectRepIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// Example: an entry whose Value is null gives true, and one holding any object gives
        /// false.
        /// </summary>
        public bool SectionReport
        {
            get { return m_Attributes["SectionReport"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Shares Name, Note, Required and VCType with VC_StringDescIsNull and VC_TyreIsNull. It adds
    /// only Value. The classes do not derive from one another, so a change to a shared key must be
    /// repeated in each.
    /// </summary>
    [Serializable]
    public class VC_LookupIsNull : IsNullHelper
    {
        /// <summary>
        /// Same forwarding constructor as the other helpers. The hashtable reference is given to
        /// the base and not inspected here.
        /// </summary>
        public VC_LookupIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// The property named Value reads the entry under key "Value". The trailing .Value in the
        /// getter is that entry's own member, not this property, so the expression reads the Value
        /// member of the Value entry.
        /// </summary>
        public bool Value
        {
            get { return m_Attributes["Value"].Value == null; }
        }


        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }


        public bool Note
        {
            get { return m_Attributes["Note"].Value == null; }
        }


        /// <summary>
        /// A Required entry holding false gives false here. True means the entry is unset, not that
        /// the field is optional.
        /// </summary>
        public bool Required
        {
            get { return m_Attributes["Required"].Value == null; }
        }


        /// <summary>
        /// VCType is read per call like the rest. The check does not compare the type against
        /// anything, it only tests for null.
        /// </summary>
        public bool VCType
        {
            get { return m_Attributes["VCType"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Same four shared keys as VC_LookupIsNull, with Description in place of Value.
    /// </summary>
    [Serializable]
    public class VC_StringDescIsNull : IsNullHelper
    {
        public VC_StringDescIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// Only a null reference counts. Any object stored under Description, whatever its content,
        /// makes this return false.
        /// </summary>
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }


        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }


        public bool Note
        {
            get { return m_Attributes["Note"].Value == null; }
        }


        public bool Required
        {
            get { return m_Attributes["Required"].Value == null; }
        }


        public bool VCType
        {
            get { return m_Attributes["VCType"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Adds five tyre keys, Axle through TyreIndex, ahead of the four shared ones, Name, Note,
    /// Required and VCType.
    /// </summary>
    [Serializable]
    public class VC_TyreIsNull : IsNullHelper
    {
        public VC_TyreIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// Axle and Position are separate keys, so an entry can have one set and the other null.
        /// </summary>
        public bool Axle
        {
            get { return m_Attributes["Axle"].Value == null; }
        }


        public bool Condition
        {
            get { return m_Attributes["Condition"].Value == null; }
        }


        public bool Position
        {
            get { return m_Attributes["Position"].Value == null; }
        }


        /// <summary>
        /// A TreadDepth entry holding 0 yields false, because only a missing reference counts as
        /// null.
        /// </summary>
        public bool TreadDepth
        {
            get { return m_Attributes["TreadDepth"].Value == null; }
        }


        /// <summary>
        /// TyreIndex is a plain key lookup like the others. The class does not use it to select
        /// among several tyre entries.
        /// </summary>
        public bool TyreIndex
        {
            get { return m_Attributes["TyreIndex"].Value == null; }
        }


        /// <summary>
        /// From here down the keys match the shared set in VC_LookupIsNull and VC_StringDescIsNull,
        /// with identical literals.
        /// </summary>
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }


        public bool Note
        {
            get { return m_Attributes["Note"].Value == null; }
        }


        public bool Required
        {
            get { return m_Attributes["Required"].Value == null; }
        }


        public bool VCType
        {
            get { return m_Attributes["VCType"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Every key, whatever type its entry holds, gets the same null-reference test. The properties
    /// run in alphabetical order of key, with casing as written in each literal.
    /// </summary>
    [Serializable]
    public class VCCalculationIsNull : IsNullHelper
    {
        /// <summary>
        /// Like every helper here, construction only forwards the hashtable, so the cost of this
        /// large class is paid per property read, one lookup each.
        /// </summary>
        public VCCalculationIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// An entry holding any date, even the earliest representable one, gives false. Only an
        /// absent reference counts.
        /// </summary>
        public bool CalculationDate
        {
            get { return m_Attributes["CalculationDate"].Value == null; }
        }


        public bool CalculationOrder
        {
            get { return m_Attributes["CalculationOrder"].Value == null; }
        }


        public bool CalculationType
        {
            get { return m_Attributes["CalculationType"].Value == null; }
        }


        public bool CalcVersion
        {
            get { return m_Attributes["CalcVersion"].Value == null; }
        }


        public bool ClassRelease
        {
            get { return m_Attributes["ClassRelease"].Value == null; }
        }


        /// <summary>
        /// CorrProtection01WU and CorrProtection02WU are distinct numbered keys with one getter
        /// each.
        /// </summary>
        public bool CorrProtection01WU
        {
            get { return m_Attributes["CorrProtection01WU"].Value == null; }
        }


        public bool CorrProtection02WU
        {
            get { return m_Attributes["CorrProtection02WU"].Value == null; }
        }


        public bool DepVATAmount
        {
            get { return m_Attributes["DepVATAmount"].Value == null; }
        }


        public bool EngineTypeText
        {
            get { return m_Attributes["EngineTypeText"].Value == null; }
        }


        /// <summary>
        /// ErrorCode and ErrorOptionCode are separate keys. A false from one implies nothing about
        /// the other.
        /// </summary>
        public bool ErrorCode
        {
            get { return m_Attributes["ErrorCode"].Value == null; }
        }


        public bool ErrorOptionCode
        {
            get { return m_Attributes["ErrorOptionCode"].Value == null; }
        }


        public bool ExcessAmt
        {
            get { return m_Attributes["ExcessAmt"].Value == null; }
        }


        public bool GrandTotalAfterExcessAmt
        {
            get { return m_Attributes["GrandTotalAfterExcessAmt"].Value == null; }
        }


        /// <summary>
        /// GrandTotalExcludingVAT and GrandTotalIncludingVAT are checked independently, and neither
        /// getter derives one from the other.
        /// </summary>
        public bool GrandTotalExcludingVAT
        {
            get { return m_Attributes["GrandTotalExcludingVAT"].Value == null; }
        }


        public bool GrandTotalIncludingVAT
        {
            get { return m_Attributes["GrandTotalIncludingVAT"].Value == null; }
        }


        /// <summary>
        /// LabourClass1WU through LabourClass5WU are five fixed keys with one property each. There
        /// is no indexed form, so another class number would need its own property.
        /// </summary>
        public bool LabourClass1WU
        {
            get { return m_Attributes["LabourClass1WU"].Value == null; }
        }


        public bool LabourClass2WU
        {
            get { return m_Attributes["LabourClass2WU"].Value == null; }
        }


        public bool LabourClass3WU
        {
            get { return m_Attributes["LabourClass3WU"].Value == null; }
        }


        public bool LabourClass4WU
        {
            get { return m_Attributes["LabourClass4WU"].Value == null; }
        }


        public bool LabourClass5WU
        {
            get { return m_Attributes["LabourClass5WU"].Value == null; }
        }


        public bool LabourVATAmount
        {
            get { return m_Attributes["LabourVATAmount"].Value == null; }
        }


        /// <summary>
        /// A percentage entry holding 0 gives false, the same as any other non-null value.
        /// </summary>
        public bool LabourVATPcnt
        {
            get { return m_Attributes["LabourVATPcnt"].Value == null; }
        }


        public bool ManufacturerText
        {
            get { return m_Attributes["ManufacturerText"].Value == null; }
        }


        public bool MaterialVATAmount
        {
            get { return m_Attributes["MaterialVATAmount"].Value == null; }
        }


        public bool MaterialVATPcnt
        {
            get { return m_Attributes["MaterialVATPcnt"].Value == null; }
        }


        public bool ModelText
        {
            get { return m_Attributes["ModelText"].Value == null; }
        }


        public bool NonPaintTimeBasis
        {
            get { return m_Attributes["NonPaintTimeBasis"].Value == null; }
        }


        public bool PaintMatVATAmount
        {
            get { return m_Attributes["PaintMatVATAmount"].Value == null; }
        }


        public bool PaintMatVATPcnt
        {
            get { return m_Attributes["PaintMatVATPcnt"].Value == null; }
        }


        public bool PaintTimeBasis
        {
            get { return m_Attributes["PaintTimeBasis"].Value == null; }
        }


        public bool PaintTypeText
        {
            get { return m_Attributes["PaintTypeText"].Value == null; }
        }


        public bool PartPriceDate
        {
            get { return m_Attributes["PartPriceDate"].Value == null; }
        }


        public bool PartsVATAmt
        {
            get { return m_Attributes["PartsVATAmt"].Value == null; }
        }


        /// <summary>
        /// The keys from here through PCTotalPaintMatPostDisc share the prefix PC and sort
        /// together. Each is still its own lookup.
        /// </summary>
        public bool PCAdditionalMaterial
        {
            get { return m_Attributes["PCAdditionalMaterial"].Value == null; }
        }


        public bool PCGrandTotalIncVAT
        {
            get { return m_Attributes["PCGrandTotalIncVAT"].Value == null; }
        }


        public bool PCInsuredLiability
        {
            get { return m_Attributes["PCInsuredLiability"].Value == null; }
        }


        public bool PCInsurersLiability
        {
            get { return m_Attributes["PCInsurersLiability"].Value == null; }
        }


        public bool PCLabourOverDisc
        {
            get { return m_Attributes["PCLabourOverDisc"].Value == null; }
        }


        public bool PCMaterialOverDisc
        {
            get { return m_Attributes["PCMaterialOverDisc"].Value == null; }
        }


        public bool PCPaintMatOverDisc
        {
            get { return m_Attributes["PCPaintMatOverDisc"].Value == null; }
        }


        public bool PCTotalDepreciation
        {
            get { return m_Attributes["PCTotalDepreciation"].Value == null; }
        }


        public bool PCTotalLabIncVATDisc
        {
            get { return m_Attributes["PCTotalLabIncVATDisc"].Value == null; }
        }


        public bool PCTotalLabour
        {
            get { return m_Attributes["PCTotalLabour"].Value == null; }
        }


        public bool PCTotalLabPostDisc
        {
            get { return m_Attributes["PCTotalLabPostDisc"].Value == null; }
        }


        public bool PCTotalMaterial
        {
            get { return m_Attributes["PCTotalMaterial"].Value == null; }
        }


        public bool PCTotalMatIncVATDisc
        {
            get { return m_Attributes["PCTotalMatIncVATDisc"].Value == null; }
        }


        public bool PCTotalMatPostDisc
        {
            get { return m_Attributes["PCTotalMatPostDisc"].Value == null; }
        }


        public bool PCTotalPaintLabour
        {
            get { return m_Attributes["PCTotalPaintLabour"].Value == null; }
        }


        public bool PCTotalPaintMat
        {
            get { return m_Attributes["PCTotalPaintMat"].Value == null; }
        }


        public bool PCTotalPaintMatIncVATDisc
        {
            get { return m_Attributes["PCTotalPaintMatIncVATDisc"].Value == null; }
        }


        public bool PCTotalPaintMatPostDisc
        {
            get { return m_Attributes["PCTotalPaintMatPostDisc"].Value == null; }
        }


        public bool SubModelText
        {
            get { return m_Attributes["SubModelText"].Value == null; }
        }


        public bool SubTotalLabourAmt
        {
            get { return m_Attributes["SubTotalLabourAmt"].Value == null; }
        }


        /// <summary>
        /// TPSVersion and TTSVersion differ by one letter. The literal decides which entry is read,
        /// so check it when copying the pattern.
        /// </summary>
        public bool TPSVersion
        {
            get { return m_Attributes["TPSVersion"].Value == null; }
        }


        public bool TTSVersion
        {
            get { return m_Attributes["TTSVersion"].Value == null; }
        }


        public bool TyreSizeText
        {
            get { return m_Attributes["TyreSizeText"].Value == null; }
        }


        public bool VATAmt
        {
            get { return m_Attributes["VATAmt"].Value == null; }
        }


        public bool VATPcnt
        {
            get { return m_Attributes["VATPcnt"].Value == null; }
        }


        public bool VisualAlignmentWU
        {
            get { return m_Attributes["VisualAlignmentWU"].Value == null; }
        }


        /// <summary>
        /// Reads the key "WAN" as written, uppercase.
        /// </summary>
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null; }
        }


        public bool WorkStationVersion
        {
            get { return m_Attributes["WorkStationVersion"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Shares Amount, DescriptionText, RegNum, RegOrder and VCStatus with other helpers. Its parts
    /// key is spelled PartsVatAmt, while VCCalculationIsNull spells it PartsVATAmt, so match the
    /// literal's casing exactly when adding a check.
    /// </summary>
    [Serializable]
    public class VCCalculationCheckIsNull : IsNullHelper
    {
        /// <summary>
        /// Forwards the hashtable to the base without reading from it.
        /// </summary>
        public VCCalculationCheckIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }


        public bool DescriptionText
        {
            get { return m_Attributes["DescriptionText"].Value == null; }
        }


        /// <summary>
        /// Mixed-case PartsVatAmt, distinct in spelling from the PartsVATAmt literal used above.
        /// </summary>
        public bool PartsVatAmt
        {
            get { return m_Attributes["PartsVatAmt"].Value == null; }
        }


        /// <summary>
        /// RegNum and RegOrder appear together in four helpers here. Each class reads them only
        /// from the hashtable passed to its own constructor.
        /// </summary>
        public bool RegNum
        {
            get { return m_Attributes["RegNum"].Value == null; }
        }


        public bool RegOrder
        {
            get { return m_Attributes["RegOrder"].Value == null; }
        }


        /// <summary>
        /// Last of the six checks. A VCStatus entry holding any value, including 0, gives false.
        /// </summary>
        public bool VCStatus
        {
            get { return m_Attributes["VCStatus"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Nine keys, Amount through VCStatus. They are repeated unchanged in VCExtraIsNull.
    /// </summary>
    [Serializable]
    public class VCCalculationItemIsNull : IsNullHelper
    {
        /// <summary>
        /// Same forwarding constructor. The class keeps no state beyond what the base holds.
        /// </summary>
        public VCCalculationItemIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }


        /// <summary>
        /// AmountIndicator is separate from Amount. For a null Amount and a set AmountIndicator,
        /// Amount gives true and this gives false.
        /// </summary>
        public bool AmountIndicator
        {
            get { return m_Attributes["AmountIndicator"].Value == null; }
        }


        public bool DescriptionText
        {
            get { return m_Attributes["DescriptionText"].Value == null; }
        }


        public bool GuideNumber
        {
            get { return m_Attributes["GuideNumber"].Value == null; }
        }


        /// <summary>
        /// ReferenceSequence is tested only for null. The getter never looks at its order or
        /// contents.
        /// </summary>
        public bool ReferenceSequence
        {
            get { return m_Attributes["ReferenceSequence"].Value == null; }
        }


        public bool RegNum
        {
            get { return m_Attributes["RegNum"].Value == null; }
        }


        public bool RegOrder
        {
            get { return m_Attributes["RegOrder"].Value == null; }
        }


        /// <summary>
        /// RepairMethod follows the same rule: a stored value of any kind gives false.
        /// </summary>
        public bool RepairMethod
        {
            get { return m_Attributes["RepairMethod"].Value == null; }
        }


        public bool VCStatus
        {
            get { return m_Attributes["VCStatus"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Has the same nine keys as VCCalculationItemIsNull plus LabourText, which is declared first.
    /// Neither class derives from the other, so a key change in one has to be made by hand in the
    /// other.
    /// </summary>
    [Serializable]
    public class VCExtraIsNull : IsNullHelper
    {
        /// <summary>
        /// Forwards the hashtable to IsNullHelper. No key is checked until a property is read.
        /// </summary>
        public VCExtraIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        /// <summary>
        /// The one key this class adds over VCCalculationItemIsNull. True only when the LabourText
        /// entry holds a null reference.
        /// </summary>
        public bool LabourText
        {
            get { return m_Attributes["LabourText"].Value == null; }
        }


        public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }


        public bool AmountIndicator
        {
            get { return m_Attributes["AmountIndicator"].Value == null; }
        }


        public bool DescriptionText
        {
            get { return m_Attributes["DescriptionText"].Value == null; }
        }


        public bool GuideNumber
        {
            get { return m_Attributes["GuideNumber"].Value == null; }
        }


        public bool ReferenceSequence
        {
            get { return m_Attributes["ReferenceSequence"].Value == null; }
        }


        public bool RegNum
        {
            get { return m_Attributes["RegNum"].Value == null; }
        }


        public bool RegOrder
        {
            get { return m_Attributes["RegOrder"].Value == null; }
        }


        public bool RepairMethod
        {
            get { return m_Attributes["RepairMethod"].Value == null; }
        }


        public bool VCStatus
        {
            get { return m_Attributes["VCStatus"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Checks the general cost keys, ordered alphabetically by key, each with an independent
    /// lookup.
    /// </summary>
    [Serializable]
    public class VCGeneralCostIsNull : IsNullHelper
    {
        /// <summary>
        /// Forwarding constructor. With this many getters, each read is a separate hashtable
        /// lookup, so callers testing many fields pay one lookup per field.
        /// </summary>
        public VCGeneralCostIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        public bool AdhesiveSealMatAmt
        {
            get { return m_Attributes["AdhesiveSealMatAmt"].Value == null; }
        }


        public bool BettermentDedPartsAmt
        {
            get { return m_Attributes["BettermentDedPartsAmt"].Value == null; }
        }


        public bool BodyFillerAmt
        {
            get { return m_Attributes["BodyFillerAmt"].Value == null; }
        }


        public bool CorrProtection01Amt
        {
            get { return m_Attributes["CorrProtection01Amt"].Value == null; }
        }


        public bool CorrProtection02Amt
        {
            get { return m_Attributes["CorrProtection02Amt"].Value == null; }
        }


        public bool DeductionAdditionalAmt
        {
            get { return m_Attributes["DeductionAdditionalAmt"].Value == null; }
        }


        /// <summary>
        /// DeductionCAfterVatAmt and DeductionCAfterVatPcnt, and the BeforeVat pair below, are four
        /// independent keys. A set amount does not make the matching percent non-null.
        /// </summary>
        public bool DeductionCAfterVatAmt
        {
            get { return m_Attributes["DeductionCAfterVatAmt"].Value == null; }
        }


        public bool DeductionCAfterVatPcnt
        {
            get { return m_Attributes["DeductionCAfterVatPcnt"].Value == null; }
        }


        public bool DeductionCBeforeVatAmt
        {
            get { return m_Attributes["DeductionCBeforeVatAmt"].Value == null; }
        }


        public bool DeductionCBeforeVatPcnt
        {
            get { return m_Attributes["DeductionCBeforeVatPcnt"].Value == null; }
        }


        /// <summary>
        /// Reads DeductionRepairCostPC as spelled, with PC at the end of the literal rather than at
        /// the start.
        /// </summary>
        public bool DeductionRepairCostPC
        {
            get { return m_Attributes["DeductionRepairCostPC"].Value == null; }
        }


        public bool DeductionReusePartsAmt
        {
            get { return m_Attributes["DeductionReusePartsAmt"].Value == null; }
        }


        public bool DepFiberglassAmt
        {
            get { return m_Attributes["DepFiberglassAmt"].Value == null; }
        }


        public bool DepGlassAmt
        {
            get { return m_Attributes["DepGlassAmt"].Value == null; }
        }


        public bool DepMetalAmt
        {
            get { return m_Attributes["DepMetalAmt"].Value == null; }
        }


        public bool DepOtherAmt
        {
            get { return m_Attributes["DepOtherAmt"].Value == null; }
        }


        public bool DepPlasticAmt
        {
            get { return m_Attributes["DepPlasticAmt"].Value == null; }
        }


        public bool DiscountPrePaidAmt
        {
            get { return m_Attributes["DiscountPrePaidAmt"].Value == null; }
        }


        public bool DiscountPrePaidPcnt
        {
            get { return m_Attributes["DiscountPrePaidPcnt"].Value == null; }
        }


        public bool DiscountSoonPaidAmt
        {
            get { return m_Attributes["DiscountSoonPaidAmt"].Value == null; }
        }


        public bool DiscountSoonPaidPcnt
        {
            get { return m_Attributes["DiscountSoonPaidPcnt"].Value == null; }
        }


        public bool EmergencyRprAmt
        {
            get { return m_Attributes["EmergencyRprAmt"].Value == null; }
        }


        public bool FixedLabourPanMechAmt
        {
            get { return m_Attributes["FixedLabourPanMechAmt"].Value == null; }
        }


        public bool FixedNonStdItemsAmt
        {
            get { return m_Attributes["FixedNonStdItemsAmt"].Value == null; }
        }


        /// <summary>
        /// HollowCavityLabour and HollowCavSealMatAmt use different spellings of their shared stem.
        /// Each literal must be used exactly as written.
        /// </summary>
        public bool HollowCavityLabour
        {
            get { return m_Attributes["HollowCavityLabour"].Value == null; }
        }


        public bool HollowCavSealMatAmt
        {
            get { return m_Attributes["HollowCavSealMatAmt"].Value == null; }
        }


        public bool IntermediateRepairCostsExVat
        {
            get { return m_Attributes["IntermediateRepairCostsExVat"].Value == null; }
        }


        public bool IREMaterial
        {
            get { return m_Attributes["IREMaterial"].Value == null; }
        }


        /// <summary>
        /// LabourAmt2 through LabourAmt5 are separate fixed keys. The getters do not compute across
        /// them.
        /// </summary>
        public bool LabourAmt2
        {
            get { return m_Attributes["LabourAmt2"].Value == null; }
        }


        public bool LabourAmt3
        {
            get { return m_Attributes["LabourAmt3"].Value == null; }
        }


        public bool LabourAmt4
        {
            get { return m_Attributes["LabourAmt4"].Value == null; }
        }


        public bool LabourAmt5
        {
            get { return m_Attributes["LabourAmt5"].Value == null; }
        }


        public bool LabourPanelMechAmt
        {
            get { return m_Attributes["LabourPanelMechAmt"].Value == null; }
        }


        public bool LbrAmtDecrease
        {
            get { return m_Attributes["LbrAmtDecrease"].Value == null; }
        }


        public bool LbrAmtIncrease
        {
            get { return m_Attributes["LbrAmtIncrease"].Value == null; }
        }


        public bool LbrDeductReUsePrts
        {
            get { return m_Attributes["LbrDeductReUsePrts"].Value == null; }
        }


        public bool MeasuringAmt
        {
            get { return m_Attributes["MeasuringAmt"].Value == null; }
        }


        public bool OverAllDiscountAmt
        {
            get { return m_Attributes["OverAllDiscountAmt"].Value == null; }
        }


        public bool PanMechLabourDiscntAmount
        {
            get { return m_Attributes["PanMechLabourDiscntAmount"].Value == null; }
        }


        public bool PartsAmt
        {
            get { return m_Attributes["PartsAmt"].Value == null; }
        }


        /// <summary>
        /// Key PartsAmtCalmeZa is read exactly as spelled. It is one of five PartsAmt-prefixed
        /// checks that do not depend on one another.
        /// </summary>
        public bool PartsAmtCalmeZa
        {
            get { return m_Attributes["PartsAmtCalmeZa"].Value == null; }
        }


        public bool PartsAmtBInpart
        {
            get { return m_Attributes["PartsAmtBInpart"].Value == null; }
        }


        public bool PartsAmtInpart
        {
            get { return m_Attributes["PartsAmtInpart"].Value == null; }
        }


        public bool PartsAmtOther
        {
            get { return m_Attributes["PartsAmtOther"].Value == null; }
        }


        public bool PartsSaving
        {
            get { return m_Attributes["PartsSaving"].Value == null; }
        }


        public bool PnlLabourCESSTaxAmt
        {
            get { return m_Attributes["PnlLabourCESSTaxAmt"].Value == null; }
        }


        public bool PnlLabourServiceTaxAmt
        {
            get { return m_Attributes["PnlLabourServiceTaxAmt"].Value == null; }
        }


        public bool PolishingAmt
        {
            get { return m_Attributes["PolishingAmt"].Value == null; }
        }


        public bool RailageAmt
        {
            get { return m_Attributes["RailageAmt"].Value == null; }
        }


        public bool RepairCostAmt
        {
            get { return m_Attributes["RepairCostAmt"].Value == null; }
        }


        public bool RepairCostIncVatBefDed
        {
            get { return m_Attributes["RepairCostIncVatBefDed"].Value == null; }
        }


        public bool RustProofingAmt
        {
            get { return m_Attributes["RustProofingAmt"].Value == null; }
        }


        public bool SalvageLabour
        {
            get { return m_Attributes["SalvageLabour"].Value == null; }
        }


        public bool SalvagePartsAmt
        {
            get { return m_Attributes["SalvagePartsAmt"].Value == null; }
        }


        public bool Savings
        {
            get { return m_Attributes["Savings"].Value == null; }
        }


        public bool SpecialLabour
        {
            get { return m_Attributes["SpecialLabour"].Value == null; }
        }


        public bool SubjectToCheckAmt
        {
            get { return m_Attributes["SubjectToCheckAmt"].Value == null; }
        }


        public bool SundryPartsAmt
        {
            get { return m_Attributes["SundryPartsAmt"].Value == null; }
        }


        /// <summary>
        /// SundryPartsPcnt is checked apart from SundryPartsAmt. A 0 percent entry gives false.
        /// </summary>
        public bool SundryPartsPcnt
        {
            get { return m_Attributes["SundryPartsPcnt"].Value == null; }
        }


        public bool SupplementaryWorkAmt
        {
            get { return m_Attributes["SupplementaryWorkAmt"].Value == null; }
        }


        public bool TotalAdditionalAmt
        {
            get { return m_Attributes["TotalAdditionalAmt"].Value == null; }
        }


        public bool TotalAdditionalAmtIncCP
        {
            get { return m_Attributes["TotalAdditionalAmtIncCP"].Value == null; }
        }


        public bool TotalDeductionAmt
        {
            get { return m_Attributes["TotalDeductionAmt"].Value == null; }
        }


        public bool TotalExtrasAmt
        {
            get { return m_Attributes["TotalExtrasAmt"].Value == null; }
        }


        public bool TotalLabourAmt
        {
            get { return m_Attributes["TotalLabourAmt"].Value == null; }
        }


        public bool TotalLabourAmtExCP
        {
            get { return m_Attributes["TotalLabourAmtExCP"].Value == null; }
        }


        public bool TotalPaintMaterialAmt
        {
            get { return m_Attributes["TotalPaintMaterialAmt"].Value == null; }
        }


        public bool TotalPartsAmt
        {
            get { return m_Attributes["TotalPartsAmt"].Value == null; }
        }


        /// <summary>
        /// TotalWUClass1FAK and TotalWUFAK are two different keys, so one can be null while the
        /// other holds a value.
        /// </summary>
        public bool TotalWUClass1FAK
        {
            get { return m_Attributes["TotalWUClass1FAK"].Value == null; }
        }


        public bool TotalWUFAK
        {
            get { return m_Attributes["TotalWUFAK"].Value == null; }
        }


        public bool TotUBHollowCavAmt
        {
            get { return m_Attributes["TotUBHollowCavAmt"].Value == null; }
        }


        public bool TransportCost
        {
            get { return m_Attributes["TransportCost"].Value == null; }
        }


        public bool UpholsteryAmt
        {
            get { return m_Attributes["UpholsteryAmt"].Value == null; }
        }


        public bool VatAmtBefDed
        {
            get { return m_Attributes["VatAmtBefDed"].Value == null; }
        }


        public bool VisualAlignmentAmt
        {
            get { return m_Attributes["VisualAlignmentAmt"].Value == null; }
        }


        /// <summary>
        /// The five WasteCollection keys are independent. WasteCollectionTotalAmt is not derived
        /// from the others by this class.
        /// </summary>
        public bool WasteCollectionPaintMat
        {
            get { return m_Attributes["WasteCollectionPaintMat"].Value == null; }
        }


        public bool WasteCollectionPctPaintMat
        {
            get { return m_Attributes["WasteCollectionPctPaintMat"].Value == null; }
        }


        public bool WasteCollectionPctSpareParts
        {
            get { return m_Attributes["WasteCollectionPctSpareParts"].Value == null; }
        }


        public bool WasteCollectionSpareParts
        {
            get { return m_Attributes["WasteCollectionSpareParts"].Value == null; }
        }


        public bool WasteCollectionTotalAmt
        {
            get { return m_Attributes["WasteCollectionTotalAmt"].Value == null; }
        }
    }

    #endregion

    #region ----------Is Null Methods-----------------

    /// <summary>
    /// Covers Amount, BlockCode, IsActive, RegNum, RegOrder, Value, ValueType and VCStatus, using
    /// the same getter pattern as every other helper.
    /// </summary>
    [Serializable]
    public class VCIdBlockCodeIsNull : IsNullHelper
    {
        /// <summary>
        /// Hands the hashtable to the base. All eight getters read from m_Attributes, which is not
        /// declared in this class.
        /// </summary>
        public VCIdBlockCodeIsNull(AttributeHashtable attributes)
            : base(attributes)
        { }

        public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }


        public bool BlockCode
        {
            get { return m_Attributes["BlockCode"].Value == null; }
        }


        /// <summary>
        /// An IsActive entry holding false gives false here. True means no value is stored, which
        /// is distinct from inactive.
        /// </summary>
        public bool IsActive
        {
            get { return m_Attributes["IsActive"].Value == null; }
        }


        public bool RegNum
        {
            get { return m_Attributes["RegNum"].Value == null; }
        }


        public bool RegOrder
        {
            get { return m_Attributes["RegOrder"].Value == null; }
        }


        /// <summary>
        /// As in VC_LookupIsNull, the property Value reads the entry under key "Value", then that
        /// entry's own Value member.
        /// </summary>
        public bool Value
        {
            get { return m_Attributes["Value"].Value == null; }
        }


        /// <summary>
        /// ValueType is a separate key from Value. A null in one says nothing about the other.
        /// </summary>
        public bool ValueType
        {
            get { return m_Attributes["ValueType"].Value == null; }
        }


        /// <summary>
        /// The final check in the file. A VCStatus entry holding any object yields false, and only
        /// a null reference yields true.
        /// </summary>
        public bool VCStatus
        {
            get { return m_Attributes["VCStatus"].Value == null; }
        }
    }

    #endregion

}
