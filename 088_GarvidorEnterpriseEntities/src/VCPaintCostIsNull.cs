/*
 * Provides a null check for each of sixty-six attributes in an attribute table: the WU, amount,
 * count and total keys below, plus RegNum, RegOrder and VCStatus. The constructor passes the table
 * to IsNullHelper, and every property then indexes m_Attributes with one fixed key and returns
 * whether that entry's Value is null. No property reads another key or another property, so
 * callers testing several attributes must combine the flags themselves.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Marked Serializable so instances can go through the runtime's serializers, which holds only
    /// if the base type and the table it keeps are serializable as well.
    /// </summary>
    [Serializable()]
    public class VCPaintCostIsNull : IsNullHelper
    {
        /// <summary>
        /// The table is handed to the base constructor untouched and no key is looked up here, so a
        /// key's absence only matters when its property is read.
        /// </summary>
        public VCPaintCostIsNull(AttributeHashtable attributes)
            : base(attributes){}
        /// <summary>
        /// The six AZTPrep flags each read their own key, so a null AZTPrepMaskingWU leaves
        /// AZTPrepMaskGlassWU to report on its own entry.
        /// </summary>
        public bool AZTPrepDegreaseWU { get { return m_Attributes["AZTPrepDegreaseWU"].Value == null; } }
        public bool AZTPrepIDManufWU { get { return m_Attributes["AZTPrepIDManufWU"].Value == null; } }
        public bool AZTPrepMaskGlassWU { get { return m_Attributes["AZTPrepMaskGlassWU"].Value == null; } }
        public bool AZTPrepMaskingWU { get { return m_Attributes["AZTPrepMaskingWU"].Value == null; } }
        public bool AZTPrepMixingWU { get { return m_Attributes["AZTPrepMixingWU"].Value == null; } }
        public bool AZTPrepSampleWU { get { return m_Attributes["AZTPrepSampleWU"].Value == null; } }
        /// <summary>
        /// BettermentDedPaintAmt and BettermentPaintAmt are distinct keys, so either may be null
        /// independently of the other.
        /// </summary>
        public bool BettermentDedPaintAmt { get { return m_Attributes["BettermentDedPaintAmt"].Value == null; } }
        public bool BettermentPaintAmt { get { return m_Attributes["BettermentPaintAmt"].Value == null; } }
        public bool CalcLabourPcnt { get { return m_Attributes["CalcLabourPcnt"].Value == null; } }
        public bool FixedLabourPaintAmt { get { return m_Attributes["FixedLabourPaintAmt"].Value == null; } }
        public bool FixedPaintMaterialAmt { get { return m_Attributes["FixedPaintMaterialAmt"].Value == null; } }
        /// <summary>
        /// FlatMatAmountDeduct and FlatMaterialAmt share no lookup, so each reports only its own
        /// entry's Value.
        /// </summary>
        public bool FlatMatAmountDeduct { get { return m_Attributes["FlatMatAmountDeduct"].Value == null; } }
        public bool FlatMaterialAmt { get { return m_Attributes["FlatMaterialAmt"].Value == null; } }
        public bool IndexChangeAmt { get { return m_Attributes["IndexChangeAmt"].Value == null; } }
        public bool LabourPaintAmt { get { return m_Attributes["LabourPaintAmt"].Value == null; } }
        /// <summary>
        /// MatConPrePnt is spelled differently from the MatConst keys that follow and must stay
        /// exactly as written for the lookup to find its entry.
        /// </summary>
        public bool MatConPrePnt { get { return m_Attributes["MatConPrePnt"].Value == null; } }
        public bool MatConstMetalAmt { get { return m_Attributes["MatConstMetalAmt"].Value == null; } }
        public bool MatConstPerSpotAmt { get { return m_Attributes["MatConstPerSpotAmt"].Value == null; } }
        public bool MatConstPlasticAmt { get { return m_Attributes["MatConstPlasticAmt"].Value == null; } }
        public bool MatConstSpotAmt { get { return m_Attributes["MatConstSpotAmt"].Value == null; } }
        public bool NewPartAmt { get { return m_Attributes["NewPartAmt"].Value == null; } }
        public bool NewPartAreaCount { get { return m_Attributes["NewPartAreaCount"].Value == null; } }
        public bool NewPartMetalAmt { get { return m_Attributes["NewPartMetalAmt"].Value == null; } }
        /// <summary>
        /// The four NewPartPlasticLE keys are numbered 1 to 4 and each is tested alone: with LE2
        /// null and LE1, LE3 and LE4 set, only NewPartPlasticLE2Amt returns true.
        /// </summary>
        public bool NewPartPlasticLE1Amt { get { return m_Attributes["NewPartPlasticLE1Amt"].Value == null; } }
        public bool NewPartPlasticLE2Amt { get { return m_Attributes["NewPartPlasticLE2Amt"].Value == null; } }
        public bool NewPartPlasticLE3Amt { get { return m_Attributes["NewPartPlasticLE3Amt"].Value == null; } }
        public bool NewPartPlasticLE4Amt { get { return m_Attributes["NewPartPlasticLE4Amt"].Value == null; } }
        public bool NewPartUnitCount { get { return m_Attributes["NewPartUnitCount"].Value == null; } }
        public bool PaintDiscountAmount { get { return m_Attributes["PaintDiscountAmount"].Value == null; } }
        /// <summary>
        /// The two paint labour tax keys are tested independently of LabourPaintAmt and
        /// TotalLabourPaintAmt, which have their own lookups.
        /// </summary>
        public bool PaintLabCESSTaxAmt { get { return m_Attributes["PaintLabCESSTaxAmt"].Value == null; } }
        public bool PaintLabServiceTaxAmt { get { return m_Attributes["PaintLabServiceTaxAmt"].Value == null; } }
        public bool PaintMaterialAmt { get { return m_Attributes["PaintMaterialAmt"].Value == null; } }
        /// <summary>
        /// PaintWU, TotalPaintWU and TotalPaintWUFAK are three separate keys, and none of these
        /// flags is inferred from the others.
        /// </summary>
        public bool PaintWU { get { return m_Attributes["PaintWU"].Value == null; } }
        public bool PearlescentPaintAmt { get { return m_Attributes["PearlescentPaintAmt"].Value == null; } }
        public bool PreparePaintSundryAmt { get { return m_Attributes["PreparePaintSundryAmt"].Value == null; } }
        public bool PreparePartsWU { get { return m_Attributes["PreparePartsWU"].Value == null; } }
        public bool PrepInCaseofPrepaint { get { return m_Attributes["PrepInCaseofPrepaint"].Value == null; } }
        public bool PrepPanelsOffCar { get { return m_Attributes["PrepPanelsOffCar"].Value == null; } }
        public bool PrepSinglePanelOffCar { get { return m_Attributes["PrepSinglePanelOffCar"].Value == null; } }
        public bool PrepSpotPaintingWU { get { return m_Attributes["PrepSpotPaintingWU"].Value == null; } }
        public bool PrepWorkMetalWU { get { return m_Attributes["PrepWorkMetalWU"].Value == null; } }
        public bool PrepWorkPlasticWU { get { return m_Attributes["PrepWorkPlasticWU"].Value == null; } }
        /// <summary>
        /// If the RegNum entry's Value is null, this returns true, while a stored zero, being a
        /// non-null value, makes it return false.
        /// </summary>
        public bool RegNum { get { return m_Attributes["RegNum"].Value == null; } }
        public bool RegOrder { get { return m_Attributes["RegOrder"].Value == null; } }
        /// <summary>
        /// The Repair1 keys sit beside the plain Repair keys below, and each of the six is checked
        /// on its own.
        /// </summary>
        public bool Repair1Amt { get { return m_Attributes["Repair1Amt"].Value == null; } }
        public bool Repair1AreaCount { get { return m_Attributes["Repair1AreaCount"].Value == null; } }
        public bool Repair1UnitCount { get { return m_Attributes["Repair1UnitCount"].Value == null; } }
        public bool RepairAmt { get { return m_Attributes["RepairAmt"].Value == null; } }
        public bool RepairAreaCount { get { return m_Attributes["RepairAreaCount"].Value == null; } }
        public bool RepairPaintMetalAmt { get { return m_Attributes["RepairPaintMetalAmt"].Value == null; } }
        public bool RepairPaintPlasticAmt { get { return m_Attributes["RepairPaintPlasticAmt"].Value == null; } }
        public bool RepairUnitCount { get { return m_Attributes["RepairUnitCount"].Value == null; } }
        public bool SpotPaintCount { get { return m_Attributes["SpotPaintCount"].Value == null; } }
        public bool SpotPaintMatAmt { get { return m_Attributes["SpotPaintMatAmt"].Value == null; } }
        public bool SundryCostsAmt { get { return m_Attributes["SundryCostsAmt"].Value == null; } }
        /// <summary>
        /// The Surface flags follow the same pattern as the Repair ones: the amount, area count,
        /// unit count, metal paint amount and plastic paint amount each map to one key.
        /// </summary>
        public bool SurfaceAmt { get { return m_Attributes["SurfaceAmt"].Value == null; } }
        public bool SurfaceAreaCount { get { return m_Attributes["SurfaceAreaCount"].Value == null; } }
        public bool SurfacePaintMetalAmt { get { return m_Attributes["SurfacePaintMetalAmt"].Value == null; } }
        public bool SurfacePaintPlasticAmt { get { return m_Attributes["SurfacePaintPlasticAmt"].Value == null; } }
        public bool SurfaceUnitCount { get { return m_Attributes["SurfaceUnitCount"].Value == null; } }
        /// <summary>
        /// Totals have keys of their own and are not computed here from the part amounts, so a null
        /// total next to non-null parts is reported exactly as stored.
        /// </summary>
        public bool TotalLabourPaintAmt { get { return m_Attributes["TotalLabourPaintAmt"].Value == null; } }
        public bool TotalPaintAmt { get { return m_Attributes["TotalPaintAmt"].Value == null; } }
        public bool TotalPaintWU { get { return m_Attributes["TotalPaintWU"].Value == null; } }
        public bool TotalPaintWUFAK { get { return m_Attributes["TotalPaintWUFAK"].Value == null; } }
        public bool TotalUnits { get { return m_Attributes["TotalUnits"].Value == null; } }
        /// <summary>
        /// VCStatus is read like any other key, and the class draws no meaning from which status is
        /// stored, only whether it is null.
        /// </summary>
        public bool VCStatus { get { return m_Attributes["VCStatus"].Value == null; } }
    }
}
