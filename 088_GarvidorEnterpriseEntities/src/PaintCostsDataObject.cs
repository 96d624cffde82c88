/*
 * Holds a flat, serializable snapshot of a PaintCosts entity: a GUID identifier, one private field
 * per value, and a plain get/set property over each field. Data enters through the copy
 * constructor, which reads the identifier and then each value whose IsNull flag on the source is
 * false, leaving flagged values at their type default. The object can then be read or edited
 * through the properties. CopyBack writes the identifier and every field onto a target PaintCosts
 * with no null checks. No member computes or validates anything, so totals, counts and amounts
 * keep whatever values were copied in or set.
 */
namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// The attribute lets the runtime's serializers persist the private fields, so renaming,
    /// retyping or removing a field changes the stored form. Each field's type must itself be
    /// serializable for a whole object to serialize.
    /// </summary>
    [global::System.Serializable]
    public class PaintCostsDataObject
    {
        /// <summary>
        /// Unlike the other values, the identifier is copied in without an IsNull check. The setter
        /// accepts Guid.Empty like any other Guid, and CopyBack sends the value to copyTo.OID.OBID
        /// rather than to a top-level property.
        /// </summary>
        public global::System.Guid OBID
        {
            get
            {
                return this.m_OBID;
            }
            set
            {
                this.m_OBID = value;
            }
        }
        /// <summary>
        /// Initialised to Guid.Empty so an object made by the parameterless constructor has a
        /// defined identifier; the copy constructor always overwrites it.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// The double fields start at 0.0 and keep it when the source flags them null, so 0.0 here
        /// can mean either a real zero or a value the source marked null.
        /// </summary>
        private double m_AZTPrepDegreaseWU;
        private double m_AZTPrepIDManufWU;
        private double m_AZTPrepMaskGlassWU;
        private double m_AZTPrepMaskingWU;
        private double m_AZTPrepMixingWU;
        private double m_AZTPrepSampleWU;
        /// <summary>
        /// Currency fields have no initialiser, so they start at the Currency type's default and
        /// keep that default when the source flags them null.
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
        /// Int counts start at 0 and, like the doubles, keep that value for a flagged source, so a
        /// copied-in 0 does not show whether the source count was null.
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
        private Garvidor.Common.BaseEntities.Currency m_PaintMatClearCoat;
        private Garvidor.Common.BaseEntities.Currency m_PaintMatColourBasic;
        private Garvidor.Common.BaseEntities.Currency m_PaintMatColourCoat;
        private Garvidor.Common.BaseEntities.Currency m_PaintMaterialAmt;
        private Garvidor.Common.BaseEntities.Currency m_PaintMatPrimerFiller;
        private double m_PaintWH;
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
        /// Copies a PaintCosts into a new object: the identifier first, then each value guarded by
        /// its IsNull flag. Flagged values keep the field initialisers, which is 0, 0.0 or the
        /// Currency default. A null copyFrom reference fails at the first member access, before any
        /// field is set.
        /// </summary>
        public PaintCostsDataObject(Garvidor.Enterprise.Entities.PaintCosts copyFrom)
        {
            // The identifier is taken with no IsNull check, so it always replaces the Guid.Empty
            // initialiser, even when the source's OBID is itself empty.
            this.m_OBID = copyFrom.OBID;
            // Each guarded pair reads one IsNull flag and skips the assignment when the flag is
            // true. Example: if IsNull.AZTPrepDegreaseWU is true, m_AZTPrepDegreaseWU stays 0.0
            // whatever copyFrom.AZTPrepDegreaseWU holds, and that getter is not called.
            if (!copyFrom.IsNull.AZTPrepDegreaseWU)
                this.m_AZTPrepDegreaseWU = copyFrom.AZTPrepDegreaseWU;
            if (!copyFrom.IsNull.AZTPrepIDManufWU)
                this.m_AZTPrepIDManufWU = copyFrom.AZTPrepIDManufWU;
            if (!copyFrom.IsNull.AZTPrepMaskGlassWU)
                this.m_AZTPrepMaskGlassWU = copyFrom.AZTPrepMaskGlassWU;
            if (!copyFrom.IsNull.AZTPrepMaskingWU)
                this.m_AZTPrepMaskingWU = copyFrom.AZTPrepMaskingWU;
            if (!copyFrom.IsNull.AZTPrepMixingWU)
                this.m_AZTPrepMixingWU = copyFrom.AZTPrepMixingWU;
            if (!copyFrom.IsNull.AZTPrepSampleWU)
                this.m_AZTPrepSampleWU = copyFrom.AZTPrepSampleWU;
            // For Currency values a flagged source leaves the field at the Currency type's default
            // rather than taking the source's value.
            if (!copyFrom.IsNull.BettermentDedPaintAmt)
                this.m_BettermentDedPaintAmt = copyFrom.BettermentDedPaintAmt;
            if (!copyFrom.IsNull.BettermentPaintAmt)
                this.m_BettermentPaintAmt = copyFrom.BettermentPaintAmt;
            if (!copyFrom.IsNull.CalcLabourPcnt)
                this.m_CalcLabourPcnt = copyFrom.CalcLabourPcnt;
            if (!copyFrom.IsNull.FixedLabourPaintAmt)
                this.m_FixedLabourPaintAmt = copyFrom.FixedLabourPaintAmt;
            if (!copyFrom.IsNull.FixedPaintMaterialAmt)
                this.m_FixedPaintMaterialAmt = copyFrom.FixedPaintMaterialAmt;
            if (!copyFrom.IsNull.FlatMatAmountDeduct)
                this.m_FlatMatAmountDeduct = copyFrom.FlatMatAmountDeduct;
            if (!copyFrom.IsNull.FlatMaterialAmt)
                this.m_FlatMaterialAmt = copyFrom.FlatMaterialAmt;
            if (!copyFrom.IsNull.IndexChangeAmt)
                this.m_IndexChangeAmt = copyFrom.IndexChangeAmt;
            if (!copyFrom.IsNull.LabourPaintAmt)
                this.m_LabourPaintAmt = copyFrom.LabourPaintAmt;
            if (!copyFrom.IsNull.MatConPrePnt)
                this.m_MatConPrePnt = copyFrom.MatConPrePnt;
            if (!copyFrom.IsNull.MatConstMetalAmt)
                this.m_MatConstMetalAmt = copyFrom.MatConstMetalAmt;
            if (!copyFrom.IsNull.MatConstPerSpotAmt)
                this.m_MatConstPerSpotAmt = copyFrom.MatConstPerSpotAmt;
            if (!copyFrom.IsNull.MatConstPlasticAmt)
                this.m_MatConstPlasticAmt = copyFrom.MatConstPlasticAmt;
            if (!copyFrom.IsNull.MatConstSpotAmt)
                this.m_MatConstSpotAmt = copyFrom.MatConstSpotAmt;
            if (!copyFrom.IsNull.NewPartAmt)
                this.m_NewPartAmt = copyFrom.NewPartAmt;
            // Int counts follow the same rule: a flagged source count leaves 0 here, and once
            // copied it looks the same as a real zero.
            if (!copyFrom.IsNull.NewPartAreaCount)
                this.m_NewPartAreaCount = copyFrom.NewPartAreaCount;
            if (!copyFrom.IsNull.NewPartMetalAmt)
                this.m_NewPartMetalAmt = copyFrom.NewPartMetalAmt;
            if (!copyFrom.IsNull.NewPartPlasticLE1Amt)
                this.m_NewPartPlasticLE1Amt = copyFrom.NewPartPlasticLE1Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE2Amt)
                this.m_NewPartPlasticLE2Amt = copyFrom.NewPartPlasticLE2Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE3Amt)
                this.m_NewPartPlasticLE3Amt = copyFrom.NewPartPlasticLE3Amt;
            if (!copyFrom.IsNull.NewPartPlasticLE4Amt)
                this.m_NewPartPlasticLE4Amt = copyFrom.NewPartPlasticLE4Amt;
            if (!copyFrom.IsNull.NewPartUnitCount)
                this.m_NewPartUnitCount = copyFrom.NewPartUnitCount;
            if (!copyFrom.IsNull.PaintDiscountAmount)
                this.m_PaintDiscountAmount = copyFrom.PaintDiscountAmount;
            if (!copyFrom.IsNull.PaintLabCESSTaxAmt)
                this.m_PaintLabCESSTaxAmt = copyFrom.PaintLabCESSTaxAmt;
            if (!copyFrom.IsNull.PaintLabServiceTaxAmt)
                this.m_PaintLabServiceTaxAmt = copyFrom.PaintLabServiceTaxAmt;
            if (!copyFrom.IsNull.PaintMatClearCoat)
                this.m_PaintMatClearCoat = copyFrom.PaintMatClearCoat;
            if (!copyFrom.IsNull.PaintMatColourBasic)
                this.m_PaintMatColourBasic = copyFrom.PaintMatColourBasic;
            if (!copyFrom.IsNull.PaintMatColourCoat)
                this.m_PaintMatColourCoat = copyFrom.PaintMatColourCoat;
            if (!copyFrom.IsNull.PaintMaterialAmt)
                this.m_PaintMaterialAmt = copyFrom.PaintMaterialAmt;
            if (!copyFrom.IsNull.PaintMatPrimerFiller)
                this.m_PaintMatPrimerFiller = copyFrom.PaintMatPrimerFiller;
            if (!copyFrom.IsNull.PaintWH)
                this.m_PaintWH = copyFrom.PaintWH;
            if (!copyFrom.IsNull.PaintWU)
                this.m_PaintWU = copyFrom.PaintWU;
            if (!copyFrom.IsNull.PearlescentPaintAmt)
                this.m_PearlescentPaintAmt = copyFrom.PearlescentPaintAmt;
            if (!copyFrom.IsNull.PreparePaintSundryAmt)
                this.m_PreparePaintSundryAmt = copyFrom.PreparePaintSundryAmt;
            if (!copyFrom.IsNull.PreparePartsWU)
                this.m_PreparePartsWU = copyFrom.PreparePartsWU;
            if (!copyFrom.IsNull.PrepInCaseofPrepaint)
                this.m_PrepInCaseofPrepaint = copyFrom.PrepInCaseofPrepaint;
            if (!copyFrom.IsNull.PrepPanelsOffCar)
                this.m_PrepPanelsOffCar = copyFrom.PrepPanelsOffCar;
            if (!copyFrom.IsNull.PrepSinglePanelOffCar)
                this.m_PrepSinglePanelOffCar = copyFrom.PrepSinglePanelOffCar;
            if (!copyFrom.IsNull.PrepSpotPaintingWU)
                this.m_PrepSpotPaintingWU = copyFrom.PrepSpotPaintingWU;
            if (!copyFrom.IsNull.PrepWorkMetalWU)
                this.m_PrepWorkMetalWU = copyFrom.PrepWorkMetalWU;
            if (!copyFrom.IsNull.PrepWorkPlasticWU)
                this.m_PrepWorkPlasticWU = copyFrom.PrepWorkPlasticWU;
            if (!copyFrom.IsNull.Repair1Amt)
                this.m_Repair1Amt = copyFrom.Repair1Amt;
            if (!copyFrom.IsNull.Repair1AreaCount)
                this.m_Repair1AreaCount = copyFrom.Repair1AreaCount;
            if (!copyFrom.IsNull.Repair1UnitCount)
                this.m_Repair1UnitCount = copyFrom.Repair1UnitCount;
            if (!copyFrom.IsNull.RepairAmt)
                this.m_RepairAmt = copyFrom.RepairAmt;
            if (!copyFrom.IsNull.RepairAreaCount)
                this.m_RepairAreaCount = copyFrom.RepairAreaCount;
            if (!copyFrom.IsNull.RepairPaintMetalAmt)
                this.m_RepairPaintMetalAmt = copyFrom.RepairPaintMetalAmt;
            if (!copyFrom.IsNull.RepairPaintPlasticAmt)
                this.m_RepairPaintPlasticAmt = copyFrom.RepairPaintPlasticAmt;
            if (!copyFrom.IsNull.RepairUnitCount)
                this.m_RepairUnitCount = copyFrom.RepairUnitCount;
            if (!copyFrom.IsNull.SpotPaintCount)
                this.m_SpotPaintCount = copyFrom.SpotPaintCount;
            if (!copyFrom.IsNull.SpotPaintMatAmt)
                this.m_SpotPaintMatAmt = copyFrom.SpotPaintMatAmt;
            if (!copyFrom.IsNull.SundryCostsAmt)
                this.m_SundryCostsAmt = copyFrom.SundryCostsAmt;
            if (!copyFrom.IsNull.SurfaceAmt)
                this.m_SurfaceAmt = copyFrom.SurfaceAmt;
            if (!copyFrom.IsNull.SurfaceAreaCount)
                this.m_SurfaceAreaCount = copyFrom.SurfaceAreaCount;
            if (!copyFrom.IsNull.SurfacePaintMetalAmt)
                this.m_SurfacePaintMetalAmt = copyFrom.SurfacePaintMetalAmt;
            if (!copyFrom.IsNull.SurfacePaintPlasticAmt)
                this.m_SurfacePaintPlasticAmt = copyFrom.SurfacePaintPlasticAmt;
            if (!copyFrom.IsNull.SurfaceUnitCount)
                this.m_SurfaceUnitCount = copyFrom.SurfaceUnitCount;
            if (!copyFrom.IsNull.TotalLabourPaintAmt)
                this.m_TotalLabourPaintAmt = copyFrom.TotalLabourPaintAmt;
            if (!copyFrom.IsNull.TotalPaintAmt)
                this.m_TotalPaintAmt = copyFrom.TotalPaintAmt;
            if (!copyFrom.IsNull.TotalPaintWU)
                this.m_TotalPaintWU = copyFrom.TotalPaintWU;
            if (!copyFrom.IsNull.TotalPaintWUFAK)
                this.m_TotalPaintWUFAK = copyFrom.TotalPaintWUFAK;
            // This is the last guarded value. The guards run in the same alphabetical order as the
            // field list, and none depends on another, so their order does not change the result.
            if (!copyFrom.IsNull.TotalUnits)
                this.m_TotalUnits = copyFrom.TotalUnits;
        }
        /// <summary>
        /// Builds an empty object for callers that fill it through the setters. OBID is Guid.Empty,
        /// every double and int is 0, and every Currency is its type's default until set.
        /// </summary>
        public PaintCostsDataObject()
        {
        }
        /// <summary>
        /// Writes this object's values onto an existing PaintCosts, the reverse of the copy
        /// constructor. Every value is assigned without consulting IsNull. A value that was flagged
        /// null when copied in is therefore written back as its default (0, 0.0 or the Currency
        /// default) rather than left as it was on copyTo. A null copyTo reference fails here on the
        /// first line.
        /// </summary>
        public void CopyBack(Garvidor.Enterprise.Entities.PaintCosts copyTo)
        {
            // The identifier is written through copyTo.OID, while the constructor reads
            // copyFrom.OBID directly. If OID is a null reference, this line throws before any
            // other value is written.
            copyTo.OID.OBID = this.m_OBID;
            // Example of the round trip: a source with IsNull.AZTPrepDegreaseWU true gives
            // m_AZTPrepDegreaseWU = 0.0 in the constructor, and this line then sets
            // copyTo.AZTPrepDegreaseWU to 0.0.
            copyTo.AZTPrepDegreaseWU = this.m_AZTPrepDegreaseWU;
            copyTo.AZTPrepIDManufWU = this.m_AZTPrepIDManufWU;
            copyTo.AZTPrepMaskGlassWU = this.m_AZTPrepMaskGlassWU;
            copyTo.AZTPrepMaskingWU = this.m_AZTPrepMaskingWU;
            copyTo.AZTPrepMixingWU = this.m_AZTPrepMixingWU;
            copyTo.AZTPrepSampleWU = this.m_AZTPrepSampleWU;
            copyTo.BettermentDedPaintAmt = this.m_BettermentDedPaintAmt;
            copyTo.BettermentPaintAmt = this.m_BettermentPaintAmt;
            copyTo.CalcLabourPcnt = this.m_CalcLabourPcnt;
            copyTo.FixedLabourPaintAmt = this.m_FixedLabourPaintAmt;
            copyTo.FixedPaintMaterialAmt = this.m_FixedPaintMaterialAmt;
            copyTo.FlatMatAmountDeduct = this.m_FlatMatAmountDeduct;
            copyTo.FlatMaterialAmt = this.m_FlatMaterialAmt;
            copyTo.IndexChangeAmt = this.m_IndexChangeAmt;
            copyTo.LabourPaintAmt = this.m_LabourPaintAmt;
            copyTo.MatConPrePnt = this.m_MatConPrePnt;
            copyTo.MatConstMetalAmt = this.m_MatConstMetalAmt;
            copyTo.MatConstPerSpotAmt = this.m_MatConstPerSpotAmt;
            copyTo.MatConstPlasticAmt = this.m_MatConstPlasticAmt;
            copyTo.MatConstSpotAmt = this.m_MatConstSpotAmt;
            copyTo.NewPartAmt = this.m_NewPartAmt;
            copyTo.NewPartAreaCount = this.m_NewPartAreaCount;
            copyTo.NewPartMetalAmt = this.m_NewPartMetalAmt;
            copyTo.NewPartPlasticLE1Amt = this.m_NewPartPlasticLE1Amt;
            copyTo.NewPartPlasticLE2Amt = this.m_NewPartPlasticLE2Amt;
            copyTo.NewPartPlasticLE3Amt = this.m_NewPartPlasticLE3Amt;
            copyTo.NewPartPlasticLE4Amt = this.m_NewPartPlasticLE4Amt;
            copyTo.NewPartUnitCount = this.m_NewPartUnitCount;
            copyTo.PaintDiscountAmount = this.m_PaintDiscountAmount;
            copyTo.PaintLabCESSTaxAmt = this.m_PaintLabCESSTaxAmt;
            copyTo.PaintLabServiceTaxAmt = this.m_PaintLabServiceTaxAmt;
            copyTo.PaintMatClearCoat = this.m_PaintMatClearCoat;
            copyTo.PaintMatColourBasic = this.m_PaintMatColourBasic;
            copyTo.PaintMatColourCoat = this.m_PaintMatColourCoat;
            copyTo.PaintMaterialAmt = this.m_PaintMaterialAmt;
            copyTo.PaintMatPrimerFiller = this.m_PaintMatPrimerFiller;
            copyTo.PaintWH = this.m_PaintWH;
            copyTo.PaintWU = this.m_PaintWU;
            copyTo.PearlescentPaintAmt = this.m_PearlescentPaintAmt;
            copyTo.PreparePaintSundryAmt = this.m_PreparePaintSundryAmt;
            copyTo.PreparePartsWU = this.m_PreparePartsWU;
            copyTo.PrepInCaseofPrepaint = this.m_PrepInCaseofPrepaint;
            copyTo.PrepPanelsOffCar = this.m_PrepPanelsOffCar;
            copyTo.PrepSinglePanelOffCar = this.m_PrepSinglePanelOffCar;
            copyTo.PrepSpotPaintingWU = this.m_PrepSpotPaintingWU;
            copyTo.PrepWorkMetalWU = this.m_PrepWorkMetalWU;
            copyTo.PrepWorkPlasticWU = this.m_PrepWorkPlasticWU;
            copyTo.Repair1Amt = this.m_Repair1Amt;
            copyTo.Repair1AreaCount = this.m_Repair1AreaCount;
            copyTo.Repair1UnitCount = this.m_Repair1UnitCount;
            copyTo.RepairAmt = this.m_RepairAmt;
            copyTo.RepairAreaCount = this.m_RepairAreaCount;
            copyTo.RepairPaintMetalAmt = this.m_RepairPaintMetalAmt;
            copyTo.RepairPaintPlasticAmt = this.m_RepairPaintPlasticAmt;
            copyTo.RepairUnitCount = this.m_RepairUnitCount;
            copyTo.SpotPaintCount = this.m_SpotPaintCount;
            copyTo.SpotPaintMatAmt = this.m_SpotPaintMatAmt;
            copyTo.SundryCostsAmt = this.m_SundryCostsAmt;
            copyTo.SurfaceAmt = this.m_SurfaceAmt;
            copyTo.SurfaceAreaCount = this.m_SurfaceAreaCount;
            copyTo.SurfacePaintMetalAmt = this.m_SurfacePaintMetalAmt;
            copyTo.SurfacePaintPlasticAmt = this.m_SurfacePaintPlasticAmt;
            copyTo.SurfaceUnitCount = this.m_SurfaceUnitCount;
            copyTo.TotalLabourPaintAmt = this.m_TotalLabourPaintAmt;
            copyTo.TotalPaintAmt = this.m_TotalPaintAmt;
            copyTo.TotalPaintWU = this.m_TotalPaintWU;
            copyTo.TotalPaintWUFAK = this.m_TotalPaintWUFAK;
            // This is the last write. Nothing in the method returns early or rolls back, so if a
            // setter on copyTo throws, the values assigned before it stay written and the rest are
            // not.
            copyTo.TotalUnits = this.m_TotalUnits;
        }
        /// <summary>
        /// Plain accessor over m_AZTPrepDegreaseWU. The setter accepts any double, including
        /// negative values or NaN, and CopyBack passes it on unchanged.
        /// </summary>
        public double AZTPrepDegreaseWU
        {
            get
            {
                return m_AZTPrepDegreaseWU;
            }
            set
            {
                this.m_AZTPrepDegreaseWU = value;
            }
        }
        /// <summary>
        /// Like the other AZTPrep values, this is set on its own. Nothing here adds the AZTPrep
        /// values into PreparePartsWU or TotalPaintWU, so changing one leaves those totals as they
        /// were.
        /// </summary>
        public double AZTPrepIDManufWU
        {
            get
            {
                return m_AZTPrepIDManufWU;
            }
            set
            {
                this.m_AZTPrepIDManufWU = value;
            }
        }
        public double AZTPrepMaskGlassWU
        {
            get
            {
                return m_AZTPrepMaskGlassWU;
            }
            set
            {
                this.m_AZTPrepMaskGlassWU = value;
            }
        }
        public double AZTPrepMaskingWU
        {
            get
            {
                return m_AZTPrepMaskingWU;
            }
            set
            {
                this.m_AZTPrepMaskingWU = value;
            }
        }
        public double AZTPrepMixingWU
        {
            get
            {
                return m_AZTPrepMixingWU;
            }
            set
            {
                this.m_AZTPrepMixingWU = value;
            }
        }
        /// <summary>
        /// A value of 0.0 read here may be a real zero or a source value flagged null, since the
        /// copy constructor skips flagged values.
        /// </summary>
        public double AZTPrepSampleWU
        {
            get
            {
                return m_AZTPrepSampleWU;
            }
            set
            {
                this.m_AZTPrepSampleWU = value;
            }
        }
        /// <summary>
        /// Holds the Currency value as given, with no check for null or sign. The copy constructor
        /// fills it only when the source's IsNull.BettermentDedPaintAmt is false.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency BettermentDedPaintAmt
        {
            get
            {
                return m_BettermentDedPaintAmt;
            }
            set
            {
                this.m_BettermentDedPaintAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency BettermentPaintAmt
        {
            get
            {
                return m_BettermentPaintAmt;
            }
            set
            {
                this.m_BettermentPaintAmt = value;
            }
        }
        /// <summary>
        /// No scaling or range check is done. Whatever the setter receives is what CopyBack writes,
        /// so callers must agree among themselves on the scale of this figure.
        /// </summary>
        public double CalcLabourPcnt
        {
            get
            {
                return m_CalcLabourPcnt;
            }
            set
            {
                this.m_CalcLabourPcnt = value;
            }
        }
        /// <summary>
        /// Kept separately from LabourPaintAmt and TotalLabourPaintAmt; setting it updates neither
        /// of them.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency FixedLabourPaintAmt
        {
            get
            {
                return m_FixedLabourPaintAmt;
            }
            set
            {
                this.m_FixedLabourPaintAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency FixedPaintMaterialAmt
        {
            get
            {
                return m_FixedPaintMaterialAmt;
            }
            set
            {
                this.m_FixedPaintMaterialAmt = value;
            }
        }
        /// <summary>
        /// Stored on its own. Nothing here subtracts it from FlatMaterialAmt or any other amount,
        /// so no deduction happens inside this object.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency FlatMatAmountDeduct
        {
            get
            {
                return m_FlatMatAmountDeduct;
            }
            set
            {
                this.m_FlatMatAmountDeduct = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency FlatMaterialAmt
        {
            get
            {
                return m_FlatMaterialAmt;
            }
            set
            {
                this.m_FlatMaterialAmt = value;
            }
        }
        /// <summary>
        /// A plain Currency slot with no behaviour. A source value flagged null leaves it at the
        /// Currency default, and CopyBack then writes that default to the target.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency IndexChangeAmt
        {
            get
            {
                return m_IndexChangeAmt;
            }
            set
            {
                this.m_IndexChangeAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency LabourPaintAmt
        {
            get
            {
                return m_LabourPaintAmt;
            }
            set
            {
                this.m_LabourPaintAmt = value;
            }
        }
        /// <summary>
        /// Set independently of the MatConst amounts that follow; the properties never cross-check
        /// one another.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency MatConPrePnt
        {
            get
            {
                return m_MatConPrePnt;
            }
            set
            {
                this.m_MatConPrePnt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency MatConstMetalAmt
        {
            get
            {
                return m_MatConstMetalAmt;
            }
            set
            {
                this.m_MatConstMetalAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency MatConstPerSpotAmt
        {
            get
            {
                return m_MatConstPerSpotAmt;
            }
            set
            {
                this.m_MatConstPerSpotAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency MatConstPlasticAmt
        {
            get
            {
                return m_MatConstPlasticAmt;
            }
            set
            {
                this.m_MatConstPlasticAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency MatConstSpotAmt
        {
            get
            {
                return m_MatConstSpotAmt;
            }
            set
            {
                this.m_MatConstSpotAmt = value;
            }
        }
        /// <summary>
        /// Not derived from NewPartMetalAmt or the NewPartPlasticLE amounts; setting those leaves
        /// this one unchanged.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency NewPartAmt
        {
            get
            {
                return m_NewPartAmt;
            }
            set
            {
                this.m_NewPartAmt = value;
            }
        }
        /// <summary>
        /// An int with no lower bound: a negative count is stored and copied back as is. It is also
        /// not tied to NewPartUnitCount.
        /// </summary>
        public int NewPartAreaCount
        {
            get
            {
                return m_NewPartAreaCount;
            }
            set
            {
                this.m_NewPartAreaCount = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency NewPartMetalAmt
        {
            get
            {
                return m_NewPartMetalAmt;
            }
            set
            {
                this.m_NewPartMetalAmt = value;
            }
        }
        /// <summary>
        /// The four NewPartPlasticLE amounts are separate slots; nothing here selects between them
        /// or sums them.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE1Amt
        {
            get
            {
                return m_NewPartPlasticLE1Amt;
            }
            set
            {
                this.m_NewPartPlasticLE1Amt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE2Amt
        {
            get
            {
                return m_NewPartPlasticLE2Amt;
            }
            set
            {
                this.m_NewPartPlasticLE2Amt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE3Amt
        {
            get
            {
                return m_NewPartPlasticLE3Amt;
            }
            set
            {
                this.m_NewPartPlasticLE3Amt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency NewPartPlasticLE4Amt
        {
            get
            {
                return m_NewPartPlasticLE4Amt;
            }
            set
            {
                this.m_NewPartPlasticLE4Amt = value;
            }
        }
        /// <summary>
        /// Example: with NewPartUnitCount set to 3 and NewPartAreaCount left at 0, both values are
        /// kept exactly so, and CopyBack writes 3 and 0.
        /// </summary>
        public int NewPartUnitCount
        {
            get
            {
                return m_NewPartUnitCount;
            }
            set
            {
                this.m_NewPartUnitCount = value;
            }
        }
        /// <summary>
        /// Stored as given. It is not subtracted from TotalPaintAmt or from any other amount inside
        /// this object.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency PaintDiscountAmount
        {
            get
            {
                return m_PaintDiscountAmount;
            }
            set
            {
                this.m_PaintDiscountAmount = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PaintLabCESSTaxAmt
        {
            get
            {
                return m_PaintLabCESSTaxAmt;
            }
            set
            {
                this.m_PaintLabCESSTaxAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PaintLabServiceTaxAmt
        {
            get
            {
                return m_PaintLabServiceTaxAmt;
            }
            set
            {
                this.m_PaintLabServiceTaxAmt = value;
            }
        }
        /// <summary>
        /// The PaintMat amounts are independent of PaintMaterialAmt; changing one of them does not
        /// recompute that amount.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency PaintMatClearCoat
        {
            get
            {
                return m_PaintMatClearCoat;
            }
            set
            {
                this.m_PaintMatClearCoat = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PaintMatColourBasic
        {
            get
            {
                return m_PaintMatColourBasic;
            }
            set
            {
                this.m_PaintMatColourBasic = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PaintMatColourCoat
        {
            get
            {
                return m_PaintMatColourCoat;
            }
            set
            {
                this.m_PaintMatColourCoat = value;
            }
        }
        /// <summary>
        /// Holds whatever amount was copied in or set. It is not recomputed from the PaintMat
        /// amounts or FixedPaintMaterialAmt, so it can disagree with them after an edit.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency PaintMaterialAmt
        {
            get
            {
                return m_PaintMaterialAmt;
            }
            set
            {
                this.m_PaintMaterialAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PaintMatPrimerFiller
        {
            get
            {
                return m_PaintMatPrimerFiller;
            }
            set
            {
                this.m_PaintMatPrimerFiller = value;
            }
        }
        /// <summary>
        /// A double separate from PaintWU; neither is converted into or checked against the other
        /// here.
        /// </summary>
        public double PaintWH
        {
            get
            {
                return m_PaintWH;
            }
            set
            {
                this.m_PaintWH = value;
            }
        }
        /// <summary>
        /// Set and read on its own. TotalPaintWU and TotalPaintWUFAK are not recomputed when this
        /// changes.
        /// </summary>
        public double PaintWU
        {
            get
            {
                return m_PaintWU;
            }
            set
            {
                this.m_PaintWU = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PearlescentPaintAmt
        {
            get
            {
                return m_PearlescentPaintAmt;
            }
            set
            {
                this.m_PearlescentPaintAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PreparePaintSundryAmt
        {
            get
            {
                return m_PreparePaintSundryAmt;
            }
            set
            {
                this.m_PreparePaintSundryAmt = value;
            }
        }
        /// <summary>
        /// No link to the Prep or AZTPrep values: each is a separate double that only the copy
        /// constructor, this property and CopyBack touch.
        /// </summary>
        public double PreparePartsWU
        {
            get
            {
                return m_PreparePartsWU;
            }
            set
            {
                this.m_PreparePartsWU = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency PrepInCaseofPrepaint
        {
            get
            {
                return m_PrepInCaseofPrepaint;
            }
            set
            {
                this.m_PrepInCaseofPrepaint = value;
            }
        }
        /// <summary>
        /// A double like the WU values, stored without bounds. Its counterpart
        /// PrepSinglePanelOffCar is not adjusted when this is set.
        /// </summary>
        public double PrepPanelsOffCar
        {
            get
            {
                return m_PrepPanelsOffCar;
            }
            set
            {
                this.m_PrepPanelsOffCar = value;
            }
        }
        public double PrepSinglePanelOffCar
        {
            get
            {
                return m_PrepSinglePanelOffCar;
            }
            set
            {
                this.m_PrepSinglePanelOffCar = value;
            }
        }
        /// <summary>
        /// Independent of SpotPaintCount: setting the count does not change this value, and setting
        /// this does not change the count.
        /// </summary>
        public double PrepSpotPaintingWU
        {
            get
            {
                return m_PrepSpotPaintingWU;
            }
            set
            {
                this.m_PrepSpotPaintingWU = value;
            }
        }
        public double PrepWorkMetalWU
        {
            get
            {
                return m_PrepWorkMetalWU;
            }
            set
            {
                this.m_PrepWorkMetalWU = value;
            }
        }
        public double PrepWorkPlasticWU
        {
            get
            {
                return m_PrepWorkPlasticWU;
            }
            set
            {
                this.m_PrepWorkPlasticWU = value;
            }
        }
        /// <summary>
        /// Kept apart from RepairAmt. The Repair1 values and the Repair values are separate groups
        /// that this class never merges.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency Repair1Amt
        {
            get
            {
                return m_Repair1Amt;
            }
            set
            {
                this.m_Repair1Amt = value;
            }
        }
        public int Repair1AreaCount
        {
            get
            {
                return m_Repair1AreaCount;
            }
            set
            {
                this.m_Repair1AreaCount = value;
            }
        }
        public int Repair1UnitCount
        {
            get
            {
                return m_Repair1UnitCount;
            }
            set
            {
                this.m_Repair1UnitCount = value;
            }
        }
        /// <summary>
        /// Not summed from RepairPaintMetalAmt and RepairPaintPlasticAmt; all three are set and
        /// copied on their own.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency RepairAmt
        {
            get
            {
                return m_RepairAmt;
            }
            set
            {
                this.m_RepairAmt = value;
            }
        }
        /// <summary>
        /// An int count with no bound, not checked against RepairUnitCount or Repair1AreaCount.
        /// </summary>
        public int RepairAreaCount
        {
            get
            {
                return m_RepairAreaCount;
            }
            set
            {
                this.m_RepairAreaCount = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency RepairPaintMetalAmt
        {
            get
            {
                return m_RepairPaintMetalAmt;
            }
            set
            {
                this.m_RepairPaintMetalAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency RepairPaintPlasticAmt
        {
            get
            {
                return m_RepairPaintPlasticAmt;
            }
            set
            {
                this.m_RepairPaintPlasticAmt = value;
            }
        }
        /// <summary>
        /// Set independently of TotalUnits: raising this count leaves TotalUnits where it was.
        /// </summary>
        public int RepairUnitCount
        {
            get
            {
                return m_RepairUnitCount;
            }
            set
            {
                this.m_RepairUnitCount = value;
            }
        }
        /// <summary>
        /// No bound on the count. SpotPaintMatAmt is not worked out from it or from
        /// MatConstPerSpotAmt inside this object.
        /// </summary>
        public int SpotPaintCount
        {
            get
            {
                return m_SpotPaintCount;
            }
            set
            {
                this.m_SpotPaintCount = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency SpotPaintMatAmt
        {
            get
            {
                return m_SpotPaintMatAmt;
            }
            set
            {
                this.m_SpotPaintMatAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency SundryCostsAmt
        {
            get
            {
                return m_SundryCostsAmt;
            }
            set
            {
                this.m_SundryCostsAmt = value;
            }
        }
        /// <summary>
        /// Not recomputed from SurfacePaintMetalAmt or SurfacePaintPlasticAmt; each of the three
        /// holds only what was copied in or set.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency SurfaceAmt
        {
            get
            {
                return m_SurfaceAmt;
            }
            set
            {
                this.m_SurfaceAmt = value;
            }
        }
        public int SurfaceAreaCount
        {
            get
            {
                return m_SurfaceAreaCount;
            }
            set
            {
                this.m_SurfaceAreaCount = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency SurfacePaintMetalAmt
        {
            get
            {
                return m_SurfacePaintMetalAmt;
            }
            set
            {
                this.m_SurfacePaintMetalAmt = value;
            }
        }
        public Garvidor.Common.BaseEntities.Currency SurfacePaintPlasticAmt
        {
            get
            {
                return m_SurfacePaintPlasticAmt;
            }
            set
            {
                this.m_SurfacePaintPlasticAmt = value;
            }
        }
        /// <summary>
        /// An int count stored as given, with no link to SurfaceAreaCount or TotalUnits.
        /// </summary>
        public int SurfaceUnitCount
        {
            get
            {
                return m_SurfaceUnitCount;
            }
            set
            {
                this.m_SurfaceUnitCount = value;
            }
        }
        /// <summary>
        /// A stored amount, not a sum of LabourPaintAmt, FixedLabourPaintAmt or the tax amounts.
        /// Editing those does not move it.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency TotalLabourPaintAmt
        {
            get
            {
                return m_TotalLabourPaintAmt;
            }
            set
            {
                this.m_TotalLabourPaintAmt = value;
            }
        }
        /// <summary>
        /// Holds whatever was set. Example: after copying in TotalPaintAmt 500 and then setting
        /// PaintMaterialAmt to a new value, TotalPaintAmt still reads 500, and CopyBack writes 500.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency TotalPaintAmt
        {
            get
            {
                return m_TotalPaintAmt;
            }
            set
            {
                this.m_TotalPaintAmt = value;
            }
        }
        /// <summary>
        /// Not derived from PaintWU or the preparation values: it keeps the copied or set figure
        /// even after those change.
        /// </summary>
        public double TotalPaintWU
        {
            get
            {
                return m_TotalPaintWU;
            }
            set
            {
                this.m_TotalPaintWU = value;
            }
        }
        /// <summary>
        /// A double separate from TotalPaintWU. No factor or conversion links the two in this
        /// class.
        /// </summary>
        public double TotalPaintWUFAK
        {
            get
            {
                return m_TotalPaintWUFAK;
            }
            set
            {
                this.m_TotalPaintWUFAK = value;
            }
        }
        /// <summary>
        /// Not computed from the unit counts. Example: with RepairUnitCount 2 and SurfaceUnitCount
        /// 3 set after the object was built with TotalUnits 0, this still returns 0, and CopyBack
        /// writes 0.
        /// </summary>
        public int TotalUnits
        {
            get
            {
                return m_TotalUnits;
            }
            set
            {
                this.m_TotalUnits = value;
            }
        }
    }
}
