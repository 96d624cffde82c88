/*
 * Carries a paint-cost record as a plain serializable object of work-unit doubles, currency
 * amounts, integer counts, a status value and an identifier. The constructor that takes a
 * VCPaintCost copies its identifier and then each field whose IsNull flag is false, so any flagged
 * field keeps its type default. CopyBack then pushes every stored value, including those defaults,
 * onto a VCPaintCost it is given. In between, callers read and write the fields through
 * pass-through properties. Totals and parts are stored side by side, and nothing here derives one
 * from another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Marks the type for runtime serialization. Serializers of that kind write each instance
    /// field, so the Guid, the doubles, the ints, the Currency amounts and the VCStatusEnum value
    /// all travel together. Any field type added later must be serializable as well, or serializing
    /// an instance will fail at run time.
    /// </summary>
    [Serializable]
    public class VCPaintCostDataObject
    {
        /// <summary>
        /// Starts as Guid.Empty, so an instance made with the parameterless constructor has an
        /// empty identifier until OBID is set. Only the copying constructor overwrites it, and it
        /// does so without a null check.
        /// </summary>
        private System.Guid m_OBID = Guid.Empty;
        /// <summary>
        /// Sits ahead of the other fields and properties. The constructor reads copyFrom.OBID, but
        /// CopyBack writes the value to copyTo.OID.OBID rather than to a property of the same name
        /// on the target.
        /// </summary>
        public System.Guid OBID
        {
          get { return m_OBID; }
          set { m_OBID = value; }
        }

        /// <summary>
        /// Work-unit and preparation values are held as doubles. Fields the copying constructor
        /// skips stay at 0.0, so a stored 0.0 can mean either a real zero or a source value that
        /// was flagged null.
        /// </summary>
        private double m_AZTPrepDegreaseWU;
        private double m_AZTPrepIDManufWU;
        private double m_AZTPrepMaskGlassWU;
        private double m_AZTPrepMaskingWU;
        private double m_AZTPrepMixingWU;
        private double m_AZTPrepSampleWU;
        /// <summary>
        /// Currency-typed amounts begin at the default value of that type. The copying constructor
        /// replaces each one only when the source's matching IsNull flag is false. CopyBack writes
        /// the stored value back whether or not it was ever replaced.
        /// </summary>
        private Garvidor.Common.BaseEntities.Currency m_BettermentDedPaintAmt;
        private Garvidor.Common.BaseEntities.Currency m_BettermentPaintAmt;
        private double m_CalcLabourPcnt;
        private Garvidor.Common.BaseEntities.Currency m_FixedLabourPaintAmt;
        private Garvidor.Common.BaseEntities.Currency m_FixedPaintMaterialAmt;
        private Garvidor.Common.BaseEntities.Currency m_FlatMatAmountDeduct;
        private Garvidor.Common.BaseEntities.Currency m_FlatMaterialAmt;
        private Garvidor.Common.BaseEntities.Currency m_IndexChangeAmt;
        private Garvidor.Common.BaseEntities.Currency m_LabourPaintAmt;
        private Garvidor.Common.BaseEntities.Currency m_MatConPrePnt;
        private Garvidor.Common.BaseEntities.Currency m_MatConstMetalAmt;
        private Garvidor.Common.BaseEntities.Currency m_MatConstPerSpotAmt;
        private Garvidor.Common.BaseEntities.Currency m_MatConstPlasticAmt;
        private Garvidor.Common.BaseEntities.Currency m_MatConstSpotAmt;
        private Garvidor.Common.BaseEntities.Currency m_NewPartAmt;
        /// <summary>
        /// Integer counts default to 0 and are copied under the same IsNull rule as the other
        /// fields. No setter or copy step checks their range, so negative values pass through
        /// unchanged.
        /// </summary>
        private int m_NewPartAreaCount;
        private Garvidor.Common.BaseEntities.Currency m_NewPartMetalAmt;
        private Garvidor.Common.BaseEntities.Currency m_NewPartPlasticLE1Amt;
        private Garvidor.Common.BaseEntities.Currency m_NewPartPlasticLE2Amt;
        private Garvidor.Common.BaseEntities.Currency m_NewPartPlasticLE3Amt;
        private Garvidor.Common.BaseEntities.Currency m_NewPartPlasticLE4Amt;
        private int m_NewPartUnitCount;
        private Garvidor.Common.BaseEntities.Currency m_PaintDiscountAmount;
        private Garvidor.Common.BaseEntities.Currency m_PaintLabCESSTaxAmt;
        private Garvidor.Common.BaseEntities.Currency m_PaintLabServiceTaxAmt;
        private Garvidor.Common.BaseEntities.Currency m_PaintMaterialAmt;
        private double m_PaintWU;
        private Garvidor.Common.BaseEntities.Currency m_PearlescentPaintAmt;
        private Garvidor.Common.BaseEntities.Currency m_PreparePaintSundryAmt;
        private double m_PreparePartsWU;
        private Garvidor.Common.BaseEntities.Currency m_PrepInCaseofPrepaint;
        private double m_PrepPanelsOffCar;
        private double m_PrepSinglePanelOffCar;
        private double m_PrepSpotPaintingWU;
        private double m_PrepWorkMetalWU;
        private double m_PrepWorkPlasticWU;
        /// <summary>
        /// RegNum and RegOrder are plain ints copied in both directions like the counts. Nothing
        /// here assigns them, checks them or orders records by them.
        /// </summary>
        private int m_RegNum;
        private int m_RegOrder;
        private Garvidor.Common.BaseEntities.Currency m_Repair1Amt;
        private int m_Repair1AreaCount;
        private int m_Repair1UnitCount;
        private Garvidor.Common.BaseEntities.Currency m_RepairAmt;
        private int m_RepairAreaCount;
        private Garvidor.Common.BaseEntities.Currency m_RepairPaintMetalAmt;
        private Garvidor.Common.BaseEntities.Currency m_RepairPaintPlasticAmt;
        private int m_RepairUnitCount;
        private int m_SpotPaintCount;
        private Garvidor.Common.BaseEntities.Currency m_SpotPaintMatAmt;
        private Garvidor.Common.BaseEntities.Currency m_SundryCostsAmt;
        private Garvidor.Common.BaseEntities.Currency m_SurfaceAmt;
        private int m_SurfaceAreaCount;
        private Garvidor.Common.BaseEntities.Currency m_SurfacePaintMetalAmt;
        private Garvidor.Common.BaseEntities.Currency m_SurfacePaintPlasticAmt;
        private int m_SurfaceUnitCount;
        private Garvidor.Common.BaseEntities.Currency m_TotalLabourPaintAmt;
        private Garvidor.Common.BaseEntities.Currency m_TotalPaintAmt;
        private double m_TotalPaintWU;
        private double m_TotalPaintWUFAK;
        private int m_TotalUnits;
        /// <summary>
        /// Holds the default VCStatusEnum value, whatever member maps to zero, until a source with
        /// a non-null VCStatus is copied or the property is set.
        /// </summary>
        private VCStatusEnum m_VCStatus;

        /// <summary>
        /// Builds the object from a VCPaintCost field by field. The identifier is taken first and
        /// unconditionally. Each later field is read only when copyFrom.IsNull reports it as not
        /// null, and is otherwise left at its field default. Passing null throws
        /// NullReferenceException at the first member access, before any field is set. When adding
        /// a field, give it a guarded copy here, a line in CopyBack and a property, or it will not
        /// survive a round trip.
        /// </summary>
        public VCPaintCostDataObject(VCPaintCost copyFrom)
        {
            // Copied without an IsNull check, unlike every field below. The identifier is
            // therefore always taken from the source, even when every other field is skipped.
            m_OBID = copyFrom.OBID;

            // Each field follows the same pattern. The IsNull flag is tested, and the value is
            // read only if the flag is false. For example, if the source's AZTPrepDegreaseWU is
            // flagged null, the getter is never called and m_AZTPrepDegreaseWU stays 0.0. If it is
            // not flagged and holds 1.5, the field becomes 1.5.
            if (!copyFrom.IsNull.AZTPrepDegreaseWU)
                m_AZTPrepDegreaseWU = copyFrom.AZTPrepDegreaseWU;
            if (!copyFrom.IsNull.AZTPrepIDManufWU)
                m_AZTPrepIDManufWU = copyFrom.AZTPrepIDManufWU;
            if (!copyFrom.IsNull.AZTPrepMaskGlassWU)
                m_AZTPrepMaskGlassWU = copyFrom.AZTPrepMaskGlassWU;
            if (!copyFrom.IsNull.AZTPrepMaskingWU)
                m_AZTPrepMaskingWU = copyFrom.AZTPrepMaskingWU;
            if (!copyFrom.IsNull.AZTPrepMixingWU)
                m_AZTPrepMixingWU = copyFrom.AZTPrepMixingWU;
            if (!copyFrom.IsNull.AZTPrepSampleWU)
                m_AZTPrepSampleWU = copyFrom.AZTPrepSampleWU;
            if (!copyFrom.IsNull.BettermentDedPaintAmt)
                m_BettermentDedPaintAmt = copyFrom.BettermentDedPaintAmt;
            if (!copyFrom.IsNull.BettermentPaintAmt)
                m_BettermentPaintAmt = copyFrom.BettermentPaintAmt;
            // Copied exactly as the source holds it. No scaling or conversion happens between a
            // fraction and a percentage, so whatever range the source uses is kept.
            if (!copyFrom.IsNull.CalcLabourPcnt)
                m_CalcLabourPcnt = copyFrom.CalcLabourPcnt;
            if (!copyFrom.IsNull.FixedLabourPaintAmt)
                m_FixedLabourPaintAmt = copyFrom.FixedLabourPaintAmt;
            if (!copyFrom.IsNull.FixedPaintMaterialAmt)
                m_FixedPaintMaterialAmt = copyFrom.FixedPaintMaterialAmt;
            if (!copyFrom.IsNull.FlatMatAmountDeduct)
                m_FlatMatAmountDeduct = copyFrom.FlatMatAmountDeduct;
            if (!copyFrom.IsNull.FlatMaterialAmt)
                m_FlatMaterialAmt = copyFrom.FlatMaterialAmt;
            if (!copyFrom.IsNull.IndexChangeAmt)
                m_IndexChangeAmt = copyFrom.IndexChangeAmt;
            if (!copyFrom.IsNull.LabourPaintAmt)
                m_LabourPaintAmt = copyFrom.LabourPaintAmt;
            if (!copyFrom.IsNull.MatConPrePnt)
                m_MatConPrePnt = copyFrom.MatConPrePnt;
            if (!copyFrom.IsNull.MatConstMetalAmt)
                m_MatConstMetalAmt = copyFrom.MatConstMetalAmt;
            if (!copyFrom.IsNull.MatConstPerSpotAmt)
                m_MatConstPerSpotAmt = copyFrom.MatConstPerSpotAmt;
            if (!copyFrom.IsNull.MatConstPlasticAmt)
                m_MatConstPlasticAmt = copyFrom.MatConstPlasticAmt;
            if (!copyFrom.IsNull.MatConstSpotAmt)
                m_MatConstSpotAmt = copyFrom.MatConstSpotAmt;
            if (!copyFrom.IsNull.NewPartAmt)
                m_NewPartAmt = copyFrom.NewPartAmt;
            // The area and unit counts for each category (new part, repair, repair1, surface) are
            // copied one at a time. A null flag on one leaves only that count at 0, and its
            // siblings in the same category are still taken.
            if (!copyFrom.IsNull.NewPartAreaCount)
                m_NewPartAreaCount = copyFrom.NewPartAreaCount;
            if (!copyFrom.IsNull.NewPartMetalAmt)
                m_NewPartMetalAmt = copyFrom.NewPartMetalAmt;
            if (!copyFrom.IsNull.NewPartPlasticLE1Amt)
                m_NewPartPlasticLE1Amt = copyFrom.NewPartPlasticLE1Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE2Amt)
                m_NewPartPlasticLE2Amt = copyFrom.NewPartPlasticLE2Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE3Amt)
                m_NewPartPlasticLE3Amt = copyFrom.NewPartPlasticLE3Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE4Amt)
                m_NewPartPlasticLE4Amt = copyFrom.NewPartPlasticLE4Amt;
            if (!copyFrom.IsNull.NewPartUnitCount)
                m_NewPartUnitCount = copyFrom.NewPartUnitCount;
            if (!copyFrom.IsNull.PaintDiscountAmount)
                m_PaintDiscountAmount = copyFrom.PaintDiscountAmount;
            if (!copyFrom.IsNull.PaintLabCESSTaxAmt)
                m_PaintLabCESSTaxAmt = copyFrom.PaintLabCESSTaxAmt;
            if (!copyFrom.IsNull.PaintLabServiceTaxAmt)
                m_PaintLabServiceTaxAmt = copyFrom.PaintLabServiceTaxAmt;
            if (!copyFrom.IsNull.PaintMaterialAmt)
                m_PaintMaterialAmt = copyFrom.PaintMaterialAmt;
            if (!copyFrom.IsNull.PaintWU)
                m_PaintWU = copyFrom.PaintWU;
            if (!copyFrom.IsNull.PearlescentPaintAmt)
                m_PearlescentPaintAmt = copyFrom.PearlescentPaintAmt;
            if (!copyFrom.IsNull.PreparePaintSundryAmt)
                m_PreparePaintSundryAmt = copyFrom.PreparePaintSundryAmt;
            if (!copyFrom.IsNull.PreparePartsWU)
                m_PreparePartsWU = copyFrom.PreparePartsWU;
            if (!copyFrom.IsNull.PrepInCaseofPrepaint)
                m_PrepInCaseofPrepaint = copyFrom.PrepInCaseofPrepaint;
            if (!copyFrom.IsNull.PrepPanelsOffCar)
                m_PrepPanelsOffCar = copyFrom.PrepPanelsOffCar;
            if (!copyFrom.IsNull.PrepSinglePanelOffCar)
                m_PrepSinglePanelOffCar = copyFrom.PrepSinglePanelOffCar;
            if (!copyFrom.IsNull.PrepSpotPaintingWU)
                m_PrepSpotPaintingWU = copyFrom.PrepSpotPaintingWU;
            if (!copyFrom.IsNull.PrepWorkMetalWU)
                m_PrepWorkMetalWU = copyFrom.PrepWorkMetalWU;
            if (!copyFrom.IsNull.PrepWorkPlasticWU)
                m_PrepWorkPlasticWU = copyFrom.PrepWorkPlasticWU;
            // RegNum and RegOrder are guarded like every other field, so a source with either
            // flagged null yields 0 here, not a missing value.
            if (!copyFrom.IsNull.RegNum)
                m_RegNum = copyFrom.RegNum;
            if (!copyFrom.IsNull.RegOrder)
                m_RegOrder = copyFrom.RegOrder;
            if (!copyFrom.IsNull.Repair1Amt)
                m_Repair1Amt = copyFrom.Repair1Amt;
            if (!copyFrom.IsNull.Repair1AreaCount)
                m_Repair1AreaCount = copyFrom.Repair1AreaCount;
            if (!copyFrom.IsNull.Repair1UnitCount)
                m_Repair1UnitCount = copyFrom.Repair1UnitCount;
            if (!copyFrom.IsNull.RepairAmt)
                m_RepairAmt = copyFrom.RepairAmt;
            if (!copyFrom.IsNull.RepairAreaCount)
                m_RepairAreaCount = copyFrom.RepairAreaCount;
            if (!copyFrom.IsNull.RepairPaintMetalAmt)
                m_RepairPaintMetalAmt = copyFrom.RepairPaintMetalAmt;
            if (!copyFrom.IsNull.RepairPaintPlasticAmt)
                m_RepairPaintPlasticAmt = copyFrom.RepairPaintPlasticAmt;
            if (!copyFrom.IsNull.RepairUnitCount)
                m_RepairUnitCount = copyFrom.RepairUnitCount;
            if (!copyFrom.IsNull.SpotPaintCount)
                m_SpotPaintCount = copyFrom.SpotPaintCount;
            if (!copyFrom.IsNull.SpotPaintMatAmt)
                m_SpotPaintMatAmt = copyFrom.SpotPaintMatAmt;
            if (!copyFrom.IsNull.SundryCostsAmt)
                m_SundryCostsAmt = copyFrom.SundryCostsAmt;
            if (!copyFrom.IsNull.SurfaceAmt)
                m_SurfaceAmt = copyFrom.SurfaceAmt;
            if (!copyFrom.IsNull.SurfaceAreaCount)
                m_SurfaceAreaCount = copyFrom.SurfaceAreaCount;
            if (!copyFrom.IsNull.SurfacePaintMetalAmt)
                m_SurfacePaintMetalAmt = copyFrom.SurfacePaintMetalAmt;
            if (!copyFrom.IsNull.SurfacePaintPlasticAmt)
                m_SurfacePaintPlasticAmt = copyFrom.SurfacePaintPlasticAmt;
            if (!copyFrom.IsNull.SurfaceUnitCount)
                m_SurfaceUnitCount = copyFrom.SurfaceUnitCount;
            if (!copyFrom.IsNull.TotalLabourPaintAmt)
                m_TotalLabourPaintAmt = copyFrom.TotalLabourPaintAmt;
            if (!copyFrom.IsNull.TotalPaintAmt)
                m_TotalPaintAmt = copyFrom.TotalPaintAmt;
            if (!copyFrom.IsNull.TotalPaintWU)
                m_TotalPaintWU = copyFrom.TotalPaintWU;
            if (!copyFrom.IsNull.TotalPaintWUFAK)
                m_TotalPaintWUFAK = copyFrom.TotalPaintWUFAK;
            if (!copyFrom.IsNull.TotalUnits)
                m_TotalUnits = copyFrom.TotalUnits;
            // The last guarded copy. When VCStatus is flagged null, m_VCStatus keeps the enum's
            // zero-valued default, not any value from the source.
            if (!copyFrom.IsNull.VCStatus)
                m_VCStatus = copyFrom.VCStatus;
        }

        /// <summary>
        /// Leaves OBID as Guid.Empty and every other field at its type default. This matches the
        /// result of copying a source whose every IsNull flag is set, except that such a copy would
        /// still take the source's identifier.
        /// </summary>
        public VCPaintCostDataObject()
        {
        }

        /// <summary>
        /// Writes this object's state onto an existing VCPaintCost. The identifier goes first, then
        /// every field in the same order the constructor reads them. No IsNull check is made here.
        /// A field the constructor skipped is therefore written as its default, and a record loaded
        /// with nulls and copied straight back carries zeros or default amounts in those places.
        /// </summary>
        public void CopyBack(VCPaintCost copyTo)
        {
            // Goes through copyTo.OID, so both copyTo and its OID member must be non-null.
            // Otherwise NullReferenceException is thrown before any other value is written.
            copyTo.OID.OBID = m_OBID;

            // Each assignment is unconditional. For example, if the source held a null
            // AZTPrepDegreaseWU, the constructor left 0.0 here, and this line writes 0.0 to the
            // target. What the target does with that value, including any effect on its own IsNull
            // flags, is decided by its setter.
            copyTo.AZTPrepDegreaseWU = m_AZTPrepDegreaseWU;
            copyTo.AZTPrepIDManufWU = m_AZTPrepIDManufWU;
            copyTo.AZTPrepMaskGlassWU = m_AZTPrepMaskGlassWU;
            copyTo.AZTPrepMaskingWU = m_AZTPrepMaskingWU;
            copyTo.AZTPrepMixingWU = m_AZTPrepMixingWU;
            copyTo.AZTPrepSampleWU = m_AZTPrepSampleWU;
            copyTo.BettermentDedPaintAmt = m_BettermentDedPaintAmt;
            copyTo.BettermentPaintAmt = m_BettermentPaintAmt;
            copyTo.CalcLabourPcnt = m_CalcLabourPcnt;
            copyTo.FixedLabourPaintAmt = m_FixedLabourPaintAmt;
            copyTo.FixedPaintMaterialAmt = m_FixedPaintMaterialAmt;
            copyTo.FlatMatAmountDeduct = m_FlatMatAmountDeduct;
            copyTo.FlatMaterialAmt = m_FlatMaterialAmt;
            copyTo.IndexChangeAmt = m_IndexChangeAmt;
            copyTo.LabourPaintAmt = m_LabourPaintAmt;
            copyTo.MatConPrePnt = m_MatConPrePnt;
            copyTo.MatConstMetalAmt = m_MatConstMetalAmt;
            copyTo.MatConstPerSpotAmt = m_MatConstPerSpotAmt;
            copyTo.MatConstPlasticAmt = m_MatConstPlasticAmt;
            copyTo.MatConstSpotAmt = m_MatConstSpotAmt;
            copyTo.NewPartAmt = m_NewPartAmt;
            copyTo.NewPartAreaCount = m_NewPartAreaCount;
            copyTo.NewPartMetalAmt = m_NewPartMetalAmt;
            copyTo.NewPartPlasticLE1Amt = m_NewPartPlasticLE1Amt;
            copyTo.NewPartPlasticLE2Amt = m_NewPartPlasticLE2Amt;
            copyTo.NewPartPlasticLE3Amt = m_NewPartPlasticLE3Amt;
            copyTo.NewPartPlasticLE4Amt = m_NewPartPlasticLE4Amt;
            copyTo.NewPartUnitCount = m_NewPartUnitCount;
            copyTo.PaintDiscountAmount = m_PaintDiscountAmount;
            copyTo.PaintLabCESSTaxAmt = m_PaintLabCESSTaxAmt;
            copyTo.PaintLabServiceTaxAmt = m_PaintLabServiceTaxAmt;
            copyTo.PaintMaterialAmt = m_PaintMaterialAmt;
            copyTo.PaintWU = m_PaintWU;
            copyTo.PearlescentPaintAmt = m_PearlescentPaintAmt;
            copyTo.PreparePaintSundryAmt = m_PreparePaintSundryAmt;
            copyTo.PreparePartsWU = m_PreparePartsWU;
            copyTo.PrepInCaseofPrepaint = m_PrepInCaseofPrepaint;
            copyTo.PrepPanelsOffCar = m_PrepPanelsOffCar;
            copyTo.PrepSinglePanelOffCar = m_PrepSinglePanelOffCar;
            copyTo.PrepSpotPaintingWU = m_PrepSpotPaintingWU;
            copyTo.PrepWorkMetalWU = m_PrepWorkMetalWU;
            copyTo.PrepWorkPlasticWU = m_PrepWorkPlasticWU;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.Repair1Amt = m_Repair1Amt;
            copyTo.Repair1AreaCount = m_Repair1AreaCount;
            copyTo.Repair1UnitCount = m_Repair1UnitCount;
            copyTo.RepairAmt = m_RepairAmt;
            copyTo.RepairAreaCount = m_RepairAreaCount;
            copyTo.RepairPaintMetalAmt = m_RepairPaintMetalAmt;
            copyTo.RepairPaintPlasticAmt = m_RepairPaintPlasticAmt;
            copyTo.RepairUnitCount = m_RepairUnitCount;
            copyTo.SpotPaintCount = m_SpotPaintCount;
            copyTo.SpotPaintMatAmt = m_SpotPaintMatAmt;
            copyTo.SundryCostsAmt = m_SundryCostsAmt;
            copyTo.SurfaceAmt = m_SurfaceAmt;
            copyTo.SurfaceAreaCount = m_SurfaceAreaCount;
            copyTo.SurfacePaintMetalAmt = m_SurfacePaintMetalAmt;
            copyTo.SurfacePaintPlasticAmt = m_SurfacePaintPlasticAmt;
            copyTo.SurfaceUnitCount = m_SurfaceUnitCount;
            copyTo.TotalLabourPaintAmt = m_TotalLabourPaintAmt;
            copyTo.TotalPaintAmt = m_TotalPaintAmt;
            copyTo.TotalPaintWU = m_TotalPaintWU;
            copyTo.TotalPaintWUFAK = m_TotalPaintWUFAK;
            copyTo.TotalUnits = m_TotalUnits;
            // The status is written last. If an earlier setter on the target throws, the fields
            // after it, VCStatus included, keep their previous values.
            copyTo.VCStatus = m_VCStatus;
        }

        /// <summary>
        /// Every property below is a direct read or write of its backing field, with no validation,
        /// rounding, change notification or recalculation. Values set through them reach a
        /// VCPaintCost only when CopyBack is called.
        /// </summary>
        public double AZTPrepDegreaseWU
        {
            get { return m_AZTPrepDegreaseWU; }
            set { m_AZTPrepDegreaseWU = value; }
        }

        public double AZTPrepIDManufWU
        {
            get { return m_AZTPrepIDManufWU; }
            set { m_AZTPrepIDManufWU = value; }
        }

        public double AZTPrepMaskGlassWU
        {
            get { return m_AZTPrepMaskGlassWU; }
            set { m_AZTPrepMaskGlassWU = value; }
        }

        public double AZTPrepMaskingWU
        {
            get { return m_AZTPrepMaskingWU; }
            set { m_AZTPrepMaskingWU = value; }
        }

        public double AZTPrepMixingWU
        {
            get { return m_AZTPrepMixingWU; }
            set { m_AZTPrepMixingWU = value; }
        }

        public double AZTPrepSampleWU
        {
            get { return m_AZTPrepSampleWU; }
            set { m_AZTPrepSampleWU = value; }
        }

        public Garvidor.Common.BaseEntities.Currency BettermentDedPaintAmt
        {
            get { return m_BettermentDedPaintAmt; }
            set { m_BettermentDedPaintAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency BettermentPaintAmt
        {
            get { return m_BettermentPaintAmt; }
            set { m_BettermentPaintAmt = value; }
        }

        /// <summary>
        /// Stores any double, including negative numbers, NaN or values above 100. Nothing in this
        /// object applies the value to LabourPaintAmt or TotalLabourPaintAmt.
        /// </summary>
        public double CalcLabourPcnt
        {
            get { return m_CalcLabourPcnt; }
            set { m_CalcLabourPcnt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency FixedLabourPaintAmt
        {
            get { return m_FixedLabourPaintAmt; }
            set { m_FixedLabourPaintAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency FixedPaintMaterialAmt
        {
            get { return m_FixedPaintMaterialAmt; }
            set { m_FixedPaintMaterialAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency FlatMatAmountDeduct
        {
            get { return m_FlatMatAmountDeduct; }
            set { m_FlatMatAmountDeduct = value; }
        }

        public Garvidor.Common.BaseEntities.Currency FlatMaterialAmt
        {
            get { return m_FlatMaterialAmt; }
            set { m_FlatMaterialAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency IndexChangeAmt
        {
            get { return m_IndexChangeAmt; }
            set { m_IndexChangeAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency LabourPaintAmt
        {
            get { return m_LabourPaintAmt; }
            set { m_LabourPaintAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency MatConPrePnt
        {
            get { return m_MatConPrePnt; }
            set { m_MatConPrePnt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency MatConstMetalAmt
        {
            get { return m_MatConstMetalAmt; }
            set { m_MatConstMetalAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency MatConstPerSpotAmt
        {
            get { return m_MatConstPerSpotAmt; }
            set { m_MatConstPerSpotAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency MatConstPlasticAmt
        {
            get { return m_MatConstPlasticAmt; }
            set { m_MatConstPlasticAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency MatConstSpotAmt
        {
            get { return m_MatConstSpotAmt; }
            set { m_MatConstSpotAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency NewPartAmt
        {
            get { return m_NewPartAmt; }
            set { m_NewPartAmt = value; }
        }

        /// <summary>
        /// A plain int. Setting it does not change NewPartAmt, NewPartUnitCount or any total,
        /// because none of the related fields are computed here.
        /// </summary>
        public int NewPartAreaCount
        {
            get { return m_NewPartAreaCount; }
            set { m_NewPartAreaCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency NewPartMetalAmt
        {
            get { return m_NewPartMetalAmt; }
            set { m_NewPartMetalAmt = value; }
        }

        /// <summary>
        /// NewPartPlasticLE1Amt to NewPartPlasticLE4Amt are four independent amounts. Nothing here
        /// sums them into NewPartAmt or NewPartPlasticAmt-style totals, and each is copied on its
        /// own IsNull flag.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE1Amt
        {
            get { return m_NewPartPlasticLE1Amt; }
            set { m_NewPartPlasticLE1Amt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE2Amt
        {
            get { return m_NewPartPlasticLE2Amt; }
            set { m_NewPartPlasticLE2Amt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE3Amt
        {
            get { return m_NewPartPlasticLE3Amt; }
            set { m_NewPartPlasticLE3Amt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE4Amt
        {
            get { return m_NewPartPlasticLE4Amt; }
            set { m_NewPartPlasticLE4Amt = value; }
        }

        public int NewPartUnitCount
        {
            get { return m_NewPartUnitCount; }
            set { m_NewPartUnitCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PaintDiscountAmount
        {
            get { return m_PaintDiscountAmount; }
            set { m_PaintDiscountAmount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PaintLabCESSTaxAmt
        {
            get { return m_PaintLabCESSTaxAmt; }
            set { m_PaintLabCESSTaxAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PaintLabServiceTaxAmt
        {
            get { return m_PaintLabServiceTaxAmt; }
            set { m_PaintLabServiceTaxAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PaintMaterialAmt
        {
            get { return m_PaintMaterialAmt; }
            set { m_PaintMaterialAmt = value; }
        }

        public double PaintWU
        {
            get { return m_PaintWU; }
            set { m_PaintWU = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PearlescentPaintAmt
        {
            get { return m_PearlescentPaintAmt; }
            set { m_PearlescentPaintAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PreparePaintSundryAmt
        {
            get { return m_PreparePaintSundryAmt; }
            set { m_PreparePaintSundryAmt = value; }
        }

        public double PreparePartsWU
        {
            get { return m_PreparePartsWU; }
            set { m_PreparePartsWU = value; }
        }

        public Garvidor.Common.BaseEntities.Currency PrepInCaseofPrepaint
        {
            get { return m_PrepInCaseofPrepaint; }
            set { m_PrepInCaseofPrepaint = value; }
        }

        public double PrepPanelsOffCar
        {
            get { return m_PrepPanelsOffCar; }
            set { m_PrepPanelsOffCar = value; }
        }

        public double PrepSinglePanelOffCar
        {
            get { return m_PrepSinglePanelOffCar; }
            set { m_PrepSinglePanelOffCar = value; }
        }

        public double PrepSpotPaintingWU
        {
            get { return m_PrepSpotPaintingWU; }
            set { m_PrepSpotPaintingWU = value; }
        }

        public double PrepWorkMetalWU
        {
            get { return m_PrepWorkMetalWU; }
            set { m_PrepWorkMetalWU = value; }
        }

        public double PrepWorkPlasticWU
        {
            get { return m_PrepWorkPlasticWU; }
            set { m_PrepWorkPlasticWU = value; }
        }

        /// <summary>
        /// Read and written like the counts. The constructor stores 0 when the source flag is set,
        /// and CopyBack writes whatever is held here.
        /// </summary>
        public int RegNum
        {
            get { return m_RegNum; }
            set { m_RegNum = value; }
        }

        public int RegOrder
        {
            get { return m_RegOrder; }
            set { m_RegOrder = value; }
        }

        public Garvidor.Common.BaseEntities.Currency Repair1Amt
        {
            get { return m_Repair1Amt; }
            set { m_Repair1Amt = value; }
        }

        public int Repair1AreaCount
        {
            get { return m_Repair1AreaCount; }
            set { m_Repair1AreaCount = value; }
        }

        public int Repair1UnitCount
        {
            get { return m_Repair1UnitCount; }
            set { m_Repair1UnitCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency RepairAmt
        {
            get { return m_RepairAmt; }
            set { m_RepairAmt = value; }
        }

        public int RepairAreaCount
        {
            get { return m_RepairAreaCount; }
            set { m_RepairAreaCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency RepairPaintMetalAmt
        {
            get { return m_RepairPaintMetalAmt; }
            set { m_RepairPaintMetalAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency RepairPaintPlasticAmt
        {
            get { return m_RepairPaintPlasticAmt; }
            set { m_RepairPaintPlasticAmt = value; }
        }

        public int RepairUnitCount
        {
            get { return m_RepairUnitCount; }
            set { m_RepairUnitCount = value; }
        }

        /// <summary>
        /// SpotPaintCount and SpotPaintMatAmt are stored separately. Changing the count does not
        /// rescale the material amount.
        /// </summary>
        public int SpotPaintCount
        {
            get { return m_SpotPaintCount; }
            set { m_SpotPaintCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency SpotPaintMatAmt
        {
            get { return m_SpotPaintMatAmt; }
            set { m_SpotPaintMatAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency SundryCostsAmt
        {
            get { return m_SundryCostsAmt; }
            set { m_SundryCostsAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency SurfaceAmt
        {
            get { return m_SurfaceAmt; }
            set { m_SurfaceAmt = value; }
        }

        public int SurfaceAreaCount
        {
            get { return m_SurfaceAreaCount; }
            set { m_SurfaceAreaCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency SurfacePaintMetalAmt
        {
            get { return m_SurfacePaintMetalAmt; }
            set { m_SurfacePaintMetalAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency SurfacePaintPlasticAmt
        {
            get { return m_SurfacePaintPlasticAmt; }
            set { m_SurfacePaintPlasticAmt = value; }
        }

        public int SurfaceUnitCount
        {
            get { return m_SurfaceUnitCount; }
            set { m_SurfaceUnitCount = value; }
        }

        public Garvidor.Common.BaseEntities.Currency TotalLabourPaintAmt
        {
            get { return m_TotalLabourPaintAmt; }
            set { m_TotalLabourPaintAmt = value; }
        }

        public Garvidor.Common.BaseEntities.Currency TotalPaintAmt
        {
            get { return m_TotalPaintAmt; }
            set { m_TotalPaintAmt = value; }
        }

        /// <summary>
        /// Holds a total as given rather than computing it from PaintWU, PreparePartsWU or the
        /// preparation work units. After a part is changed through its setter, this value keeps its
        /// old number until it is set as well.
        /// </summary>
        public double TotalPaintWU
        {
            get { return m_TotalPaintWU; }
            set { m_TotalPaintWU = value; }
        }

        /// <summary>
        /// A second total stored beside TotalPaintWU. The two are copied and set independently, and
        /// neither is derived from the other here.
        /// </summary>
        public double TotalPaintWUFAK
        {
            get { return m_TotalPaintWUFAK; }
            set { m_TotalPaintWUFAK = value; }
        }

        public int TotalUnits
        {
            get { return m_TotalUnits; }
            set { m_TotalUnits = value; }
        }

        /// <summary>
        /// Returns the stored enum value, which is the zero-valued default for a fresh instance or
        /// for a source whose VCStatus was flagged null. Any enum value can be assigned without
        /// checks.
        /// </summary>
        public VCStatusEnum VCStatus
        {
            get { return m_VCStatus; }
            set { m_VCStatus = value; }
        }
    }
}
