/*
 * Holds a persisted, versioned set of paint labour, material and unit figures as named entries in
 * the base class's attribute collection rather than in fields of this class. The constructor first
 * registers every entry name with its CLR type, then passes the filled collection to a
 * PaintCostsIsNull helper that IsNull exposes. Each typed property reads and writes its value by
 * looking up the same string key in base.Attributes and casting on read, so the values themselves
 * never live in this class. The nested Attribute class repeats every key as a constant, so other
 * code can name the same entries without typing string literals.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Serializable lets the runtime's binary serializers write this instance's fields, and that
    /// includes m_IsNull. The PersistenceInfo, Versioned and AssociationAttribute metadata is not
    /// read by any code in this class. Their arguments are taken exactly as written and have no
    /// link to the entry keys registered in InitialiseAttributes.
    /// </summary>
    [Serializable()]
    [PersistenceInfo("OBID", "PNTCST")]
    [Versioned]
    
    
    [AssociationAttribute("PaintCosts", "Calculation", 1, AggregationType.FalseNoDefault, false)]
public class PaintCosts :  DocumentEntity 
    
		{
        /// <summary>
        /// This field is assigned once, in the constructor, and never again. IsNull therefore
        /// returns the same PaintCostsIsNull instance for the whole life of the object. Because the
        /// class is marked Serializable, this field is also part of the serialized state.
        /// </summary>
        private PaintCostsIsNull m_IsNull;
        
		/// <summary>
		/// This property has no setter, so callers cannot swap in a helper built over some other
		/// collection. They only get the one the constructor built over this entity's attributes.
		/// </summary>
		public PaintCostsIsNull IsNull
        {
            get { return m_IsNull; }
        }
        /// <summary>
        /// Registers all 68 entry names with the base class. Each one is passed 0 as its second
        /// argument and the CLR type that the matching property below casts to. Registration has to
        /// happen before any property is read or written and before the IsNull helper is built,
        /// because every accessor indexes base.Attributes by these exact keys. Adding a figure
        /// means adding a line here, a property and a constant in Attribute, all with the identical
        /// string. Nothing checks that the three agree at compile time.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Names ending in WU are registered as Double and read back with a Double cast. A
            // fractional figure such as 1.5 can therefore be stored and returned as it is.
            base.AddAttributeInfo("AZTPrepDegreaseWU", 0, typeof(Double));
            base.AddAttributeInfo("AZTPrepIDManufWU", 0, typeof(Double));
            base.AddAttributeInfo("AZTPrepMaskGlassWU", 0, typeof(Double));
            base.AddAttributeInfo("AZTPrepMaskingWU", 0, typeof(Double));
            base.AddAttributeInfo("AZTPrepMixingWU", 0, typeof(Double));
            base.AddAttributeInfo("AZTPrepSampleWU", 0, typeof(Double));
            // Money amounts are registered as Currency, and each of their properties casts to
            // Currency. If you change the type registered for one of these entries, change the
            // cast and the property type with it.
            base.AddAttributeInfo("BettermentDedPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("BettermentPaintAmt", 0, typeof(Currency));
            // This entry is registered as Double rather than Currency. A percentage such as 12.5
            // is kept as the plain number 12.5; nothing in this class scales it by 100 or limits
            // it to a range.
            base.AddAttributeInfo("CalcLabourPcnt", 0, typeof(Double));
            base.AddAttributeInfo("FixedLabourPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("FixedPaintMaterialAmt", 0, typeof(Currency));
            base.AddAttributeInfo("FlatMatAmountDeduct", 0, typeof(Currency));
            base.AddAttributeInfo("FlatMaterialAmt", 0, typeof(Currency));
            base.AddAttributeInfo("IndexChangeAmt", 0, typeof(Currency));
            base.AddAttributeInfo("LabourPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("MatConPrePnt", 0, typeof(Currency));
            base.AddAttributeInfo("MatConstMetalAmt", 0, typeof(Currency));
            base.AddAttributeInfo("MatConstPerSpotAmt", 0, typeof(Currency));
            base.AddAttributeInfo("MatConstPlasticAmt", 0, typeof(Currency));
            base.AddAttributeInfo("MatConstSpotAmt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartAmt", 0, typeof(Currency));
            // Count entries are registered as Int32. A whole number such as 3 set through
            // NewPartUnitCount is stored under this key and comes back from the getter as 3.
            base.AddAttributeInfo("NewPartAreaCount", 0, typeof(Int32));
            base.AddAttributeInfo("NewPartMetalAmt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartPlasticLE1Amt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartPlasticLE2Amt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartPlasticLE3Amt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartPlasticLE4Amt", 0, typeof(Currency));
            base.AddAttributeInfo("NewPartUnitCount", 0, typeof(Int32));
            base.AddAttributeInfo("PaintDiscountAmount", 0, typeof(Currency));
            base.AddAttributeInfo("PaintLabCESSTaxAmt", 0, typeof(Currency));
            base.AddAttributeInfo("PaintLabServiceTaxAmt", 0, typeof(Currency));
            base.AddAttributeInfo("PaintMatClearCoat", 0, typeof(Currency));
            base.AddAttributeInfo("PaintMatColourBasic", 0, typeof(Currency));
            base.AddAttributeInfo("PaintMatColourCoat", 0, typeof(Currency));
            base.AddAttributeInfo("PaintMaterialAmt", 0, typeof(Currency));
            base.AddAttributeInfo("PaintMatPrimerFiller", 0, typeof(Currency));
            // PaintWH and PaintWU each have their own key and their own Double entry. Setting one
            // never changes the other.
            base.AddAttributeInfo("PaintWH", 0, typeof(Double));
            base.AddAttributeInfo("PaintWU", 0, typeof(Double));
            base.AddAttributeInfo("PearlescentPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("PreparePaintSundryAmt", 0, typeof(Currency));
            base.AddAttributeInfo("PreparePartsWU", 0, typeof(Double));
            base.AddAttributeInfo("PrepInCaseofPrepaint", 0, typeof(Currency));
            base.AddAttributeInfo("PrepPanelsOffCar", 0, typeof(Double));
            base.AddAttributeInfo("PrepSinglePanelOffCar", 0, typeof(Double));
            base.AddAttributeInfo("PrepSpotPaintingWU", 0, typeof(Double));
            base.AddAttributeInfo("PrepWorkMetalWU", 0, typeof(Double));
            base.AddAttributeInfo("PrepWorkPlasticWU", 0, typeof(Double));
            // The Repair1 entries are separate from the Repair entries registered a few lines
            // below. A key that loses its 1 would read and write the other group's value instead.
            base.AddAttributeInfo("Repair1Amt", 0, typeof(Currency));
            base.AddAttributeInfo("Repair1AreaCount", 0, typeof(Int32));
            base.AddAttributeInfo("Repair1UnitCount", 0, typeof(Int32));
            base.AddAttributeInfo("RepairAmt", 0, typeof(Currency));
            base.AddAttributeInfo("RepairAreaCount", 0, typeof(Int32));
            base.AddAttributeInfo("RepairPaintMetalAmt", 0, typeof(Currency));
            base.AddAttributeInfo("RepairPaintPlasticAmt", 0, typeof(Currency));
            base.AddAttributeInfo("RepairUnitCount", 0, typeof(Int32));
            base.AddAttributeInfo("SpotPaintCount", 0, typeof(Int32));
            base.AddAttributeInfo("SpotPaintMatAmt", 0, typeof(Currency));
            base.AddAttributeInfo("SundryCostsAmt", 0, typeof(Currency));
            base.AddAttributeInfo("SurfaceAmt", 0, typeof(Currency));
            base.AddAttributeInfo("SurfaceAreaCount", 0, typeof(Int32));
            base.AddAttributeInfo("SurfacePaintMetalAmt", 0, typeof(Currency));
            base.AddAttributeInfo("SurfacePaintPlasticAmt", 0, typeof(Currency));
            base.AddAttributeInfo("SurfaceUnitCount", 0, typeof(Int32));
            // The Total entries are registered just like the others. Nothing in this class adds up
            // the other entries to fill them, so whatever code sets the parts must also set these
            // totals.
            base.AddAttributeInfo("TotalLabourPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("TotalPaintAmt", 0, typeof(Currency));
            base.AddAttributeInfo("TotalPaintWU", 0, typeof(Double));
            base.AddAttributeInfo("TotalPaintWUFAK", 0, typeof(Double));
            base.AddAttributeInfo("TotalUnits", 0, typeof(Int32));
        }


        /// <summary>
        /// The base constructor runs first, then the attributes are registered, then the IsNull
        /// helper is built. Each new instance registers its own full set of 68 entries in its own
        /// collection. Properties must not be used before this constructor has finished.
        /// </summary>
        public PaintCosts()
           
		{
           
			// Registration comes first so that the collection handed over on the next line already
			// holds every key.
			InitialiseAttributes();
            // The helper receives base.Attributes only after registration. Moving this line above
            // InitialiseAttributes would hand it the collection before any of these entries exist.
            m_IsNull = new PaintCostsIsNull(base.Attributes);
        }

            /// <summary>
            /// Every property below follows this pattern. The getter looks up its key in
            /// base.Attributes and casts the Value to the declared type, and the setter writes the
            /// new value back under the same key. No validation, rounding or range check happens
            /// here, so zero or negative values are stored exactly as given. The key string must
            /// match the one registered in InitialiseAttributes character for character.
            /// </summary>
            public Double AZTPrepDegreaseWU
            {
                get { return (Double)base.Attributes["AZTPrepDegreaseWU"].Value; }
                set { base.Attributes["AZTPrepDegreaseWU"].Value = value; }
            }
            public Double AZTPrepIDManufWU
            {
                get { return (Double)base.Attributes["AZTPrepIDManufWU"].Value; }
                set { base.Attributes["AZTPrepIDManufWU"].Value = value; }
            }
            public Double AZTPrepMaskGlassWU
            {
                get { return (Double)base.Attributes["AZTPrepMaskGlassWU"].Value; }
                set { base.Attributes["AZTPrepMaskGlassWU"].Value = value; }
            }
            public Double AZTPrepMaskingWU
            {
                get { return (Double)base.Attributes["AZTPrepMaskingWU"].Value; }
                set { base.Attributes["AZTPrepMaskingWU"].Value = value; }
            }
            public Double AZTPrepMixingWU
            {
                get { return (Double)base.Attributes["AZTPrepMixingWU"].Value; }
                set { base.Attributes["AZTPrepMixingWU"].Value = value; }
            }
            public Double AZTPrepSampleWU
            {
                get { return (Double)base.Attributes["AZTPrepSampleWU"].Value; }
                set { base.Attributes["AZTPrepSampleWU"].Value = value; }
            }
            public Currency BettermentDedPaintAmt
            {
                get { return (Currency)base.Attributes["BettermentDedPaintAmt"].Value; }
                set { base.Attributes["BettermentDedPaintAmt"].Value = value; }
            }
            public Currency BettermentPaintAmt
            {
                get { return (Currency)base.Attributes["BettermentPaintAmt"].Value; }
                set { base.Attributes["BettermentPaintAmt"].Value = value; }
            }
            /// <summary>
            /// This property holds the same Double entry registered for the percentage. A value of
            /// 12.5 set here is read back as 12.5, with no conversion on the way in or out.
            /// </summary>
            public Double CalcLabourPcnt
            {
                get { return (Double)base.Attributes["CalcLabourPcnt"].Value; }
                set { base.Attributes["CalcLabourPcnt"].Value = value; }
            }
            public Currency FixedLabourPaintAmt
            {
                get { return (Currency)base.Attributes["FixedLabourPaintAmt"].Value; }
                set { base.Attributes["FixedLabourPaintAmt"].Value = value; }
            }
            public Currency FixedPaintMaterialAmt
            {
                get { return (Currency)base.Attributes["FixedPaintMaterialAmt"].Value; }
                set { base.Attributes["FixedPaintMaterialAmt"].Value = value; }
            }
            public Currency FlatMatAmountDeduct
            {
                get { return (Currency)base.Attributes["FlatMatAmountDeduct"].Value; }
                set { base.Attributes["FlatMatAmountDeduct"].Value = value; }
            }
            public Currency FlatMaterialAmt
            {
                get { return (Currency)base.Attributes["FlatMaterialAmt"].Value; }
                set { base.Attributes["FlatMaterialAmt"].Value = value; }
            }
            public Currency IndexChangeAmt
            {
                get { return (Currency)base.Attributes["IndexChangeAmt"].Value; }
                set { base.Attributes["IndexChangeAmt"].Value = value; }
            }
            /// <summary>
            /// LabourPaintAmt, FixedLabourPaintAmt and TotalLabourPaintAmt are three separate
            /// entries. Assigning one leaves the other two as they were, because no setter here
            /// updates any key but its own.
            /// </summary>
            public Currency LabourPaintAmt
            {
                get { return (Currency)base.Attributes["LabourPaintAmt"].Value; }
                set { base.Attributes["LabourPaintAmt"].Value = value; }
            }
            public Currency MatConPrePnt
            {
                get { return (Currency)base.Attributes["MatConPrePnt"].Value; }
                set { base.Attributes["MatConPrePnt"].Value = value; }
            }
            public Currency MatConstMetalAmt
            {
                get { return (Currency)base.Attributes["MatConstMetalAmt"].Value; }
                set { base.Attributes["MatConstMetalAmt"].Value = value; }
            }
            public Currency MatConstPerSpotAmt
            {
                get { return (Currency)base.Attributes["MatConstPerSpotAmt"].Value; }
                set { base.Attributes["MatConstPerSpotAmt"].Value = value; }
            }
            public Currency MatConstPlasticAmt
            {
                get { return (Currency)base.Attributes["MatConstPlasticAmt"].Value; }
                set { base.Attributes["MatConstPlasticAmt"].Value = value; }
            }
            public Currency MatConstSpotAmt
            {
                get { return (Currency)base.Attributes["MatConstSpotAmt"].Value; }
                set { base.Attributes["MatConstSpotAmt"].Value = value; }
            }
            public Currency NewPartAmt
            {
                get { return (Currency)base.Attributes["NewPartAmt"].Value; }
                set { base.Attributes["NewPartAmt"].Value = value; }
            }
            /// <summary>
            /// The getter casts the stored value rather than calling a conversion routine. Code
            /// that writes this entry through base.Attributes directly should therefore store an
            /// Int32, as this setter does.
            /// </summary>
            public Int32 NewPartAreaCount
            {
                get { return (Int32)base.Attributes["NewPartAreaCount"].Value; }
                set { base.Attributes["NewPartAreaCount"].Value = value; }
            }
            public Currency NewPartMetalAmt
            {
                get { return (Currency)base.Attributes["NewPartMetalAmt"].Value; }
                set { base.Attributes["NewPartMetalAmt"].Value = value; }
            }
            /// <summary>
            /// The four NewPartPlasticLE Amt properties differ only in their key. If you copy one
            /// of these blocks to add another, change the key in both the getter and the setter.
            /// Otherwise the copy reads one entry and writes a different one.
            /// </summary>
            public Currency NewPartPlasticLE1Amt
            {
                get { return (Currency)base.Attributes["NewPartPlasticLE1Amt"].Value; }
                set { base.Attributes["NewPartPlasticLE1Amt"].Value = value; }
            }
            public Currency NewPartPlasticLE2Amt
            {
                get { return (Currency)base.Attributes["NewPartPlasticLE2Amt"].Value; }
                set { base.Attributes["NewPartPlasticLE2Amt"].Value = value; }
            }
            public Currency NewPartPlasticLE3Amt
            {
                get { return (Currency)base.Attributes["NewPartPlasticLE3Amt"].Value; }
                set { base.Attributes["NewPartPlasticLE3Amt"].Value = value; }
            }
            public Currency NewPartPlasticLE4Amt
            {
                get { return (Currency)base.Attributes["NewPartPlasticLE4Amt"].Value; }
                set { base.Attributes["NewPartPlasticLE4Amt"].Value = value; }
            }
            public Int32 NewPartUnitCount
            {
                get { return (Int32)base.Attributes["NewPartUnitCount"].Value; }
                set { base.Attributes["NewPartUnitCount"].Value = value; }
            }
            public Currency PaintDiscountAmount
            {
                get { return (Currency)base.Attributes["PaintDiscountAmount"].Value; }
                set { base.Attributes["PaintDiscountAmount"].Value = value; }
            }
            /// <summary>
            /// The tax amounts are stored values only. Nothing in this class works them out from
            /// LabourPaintAmt or from any rate; each one holds whatever was last assigned to it.
            /// </summary>
            public Currency PaintLabCESSTaxAmt
            {
                get { return (Currency)base.Attributes["PaintLabCESSTaxAmt"].Value; }
                set { base.Attributes["PaintLabCESSTaxAmt"].Value = value; }
            }
            public Currency PaintLabServiceTaxAmt
            {
                get { return (Currency)base.Attributes["PaintLabServiceTaxAmt"].Value; }
                set { base.Attributes["PaintLabServiceTaxAmt"].Value = value; }
            }
            public Currency PaintMatClearCoat
            {
                get { return (Currency)base.Attributes["PaintMatClearCoat"].Value; }
                set { base.Attributes["PaintMatClearCoat"].Value = value; }
            }
            public Currency PaintMatColourBasic
            {
                get { return (Currency)base.Attributes["PaintMatColourBasic"].Value; }
                set { base.Attributes["PaintMatColourBasic"].Value = value; }
            }
            public Currency PaintMatColourCoat
            {
                get { return (Currency)base.Attributes["PaintMatColourCoat"].Value; }
                set { base.Attributes["PaintMatColourCoat"].Value = value; }
            }
            /// <summary>
            /// PaintMaterialAmt is its own entry, separate from the PaintMat coat, colour and
            /// primer entries around it. Setting those entries does not change this one.
            /// </summary>
            public Currency PaintMaterialAmt
            {
                get { return (Currency)base.Attributes["PaintMaterialAmt"].Value; }
                set { base.Attributes["PaintMaterialAmt"].Value = value; }
            }
            public Currency PaintMatPrimerFiller
            {
                get { return (Currency)base.Attributes["PaintMatPrimerFiller"].Value; }
                set { base.Attributes["PaintMatPrimerFiller"].Value = value; }
            }
            public Double PaintWH
            {
                get { return (Double)base.Attributes["PaintWH"].Value; }
                set { base.Attributes["PaintWH"].Value = value; }
            }
            public Double PaintWU
            {
                get { return (Double)base.Attributes["PaintWU"].Value; }
                set { base.Attributes["PaintWU"].Value = value; }
            }
            public Currency PearlescentPaintAmt
            {
                get { return (Currency)base.Attributes["PearlescentPaintAmt"].Value; }
                set { base.Attributes["PearlescentPaintAmt"].Value = value; }
            }
            public Currency PreparePaintSundryAmt
            {
                get { return (Currency)base.Attributes["PreparePaintSundryAmt"].Value; }
                set { base.Attributes["PreparePaintSundryAmt"].Value = value; }
            }
            public Double PreparePartsWU
            {
                get { return (Double)base.Attributes["PreparePartsWU"].Value; }
                set { base.Attributes["PreparePartsWU"].Value = value; }
            }
            /// <summary>
            /// Unlike the neighbouring Prep entries, which are Double, this one is registered and
            /// cast as Currency. It must keep that type in all three places: the registration, this
            /// property and any direct writes.
            /// </summary>
            public Currency PrepInCaseofPrepaint
            {
                get { return (Currency)base.Attributes["PrepInCaseofPrepaint"].Value; }
                set { base.Attributes["PrepInCaseofPrepaint"].Value = value; }
            }
            public Double PrepPanelsOffCar
            {
                get { return (Double)base.Attributes["PrepPanelsOffCar"].Value; }
                set { base.Attributes["PrepPanelsOffCar"].Value = value; }
            }
            public Double PrepSinglePanelOffCar
            {
                get { return (Double)base.Attributes["PrepSinglePanelOffCar"].Value; }
                set { base.Attributes["PrepSinglePanelOffCar"].Value = value; }
            }
            public Double PrepSpotPaintingWU
            {
                get { return (Double)base.Attributes["PrepSpotPaintingWU"].Value; }
                set { base.Attributes["PrepSpotPaintingWU"].Value = value; }
            }
            public Double PrepWorkMetalWU
            {
                get { return (Double)base.Attributes["PrepWorkMetalWU"].Value; }
                set { base.Attributes["PrepWorkMetalWU"].Value = value; }
            }
            public Double PrepWorkPlasticWU
            {
                get { return (Double)base.Attributes["PrepWorkPlasticWU"].Value; }
                set { base.Attributes["PrepWorkPlasticWU"].Value = value; }
            }
            /// <summary>
            /// Repair1Amt, Repair1AreaCount and Repair1UnitCount use different keys from RepairAmt,
            /// RepairAreaCount and RepairUnitCount. A key typed without the 1 would silently read
            /// and write the other group's entry.
            /// </summary>
            public Currency Repair1Amt
            {
                get { return (Currency)base.Attributes["Repair1Amt"].Value; }
                set { base.Attributes["Repair1Amt"].Value = value; }
            }
            public Int32 Repair1AreaCount
            {
                get { return (Int32)base.Attributes["Repair1AreaCount"].Value; }
                set { base.Attributes["Repair1AreaCount"].Value = value; }
            }
            public Int32 Repair1UnitCount
            {
                get { return (Int32)base.Attributes["Repair1UnitCount"].Value; }
                set { base.Attributes["Repair1UnitCount"].Value = value; }
            }
            public Currency RepairAmt
            {
                get { return (Currency)base.Attributes["RepairAmt"].Value; }
                set { base.Attributes["RepairAmt"].Value = value; }
            }
            public Int32 RepairAreaCount
            {
                get { return (Int32)base.Attributes["RepairAreaCount"].Value; }
                set { base.Attributes["RepairAreaCount"].Value = value; }
            }
            public Currency RepairPaintMetalAmt
            {
                get { return (Currency)base.Attributes["RepairPaintMetalAmt"].Value; }
                set { base.Attributes["RepairPaintMetalAmt"].Value = value; }
            }
            public Currency RepairPaintPlasticAmt
            {
                get { return (Currency)base.Attributes["RepairPaintPlasticAmt"].Value; }
                set { base.Attributes["RepairPaintPlasticAmt"].Value = value; }
            }
            public Int32 RepairUnitCount
            {
                get { return (Int32)base.Attributes["RepairUnitCount"].Value; }
                set { base.Attributes["RepairUnitCount"].Value = value; }
            }
            /// <summary>
            /// SpotPaintCount is an Int32 entry, while SpotPaintMatAmt and MatConstSpotAmt are
            /// Currency entries. A count assigned here does not multiply or otherwise feed into
            /// those amounts anywhere in this class.
            /// </summary>
            public Int32 SpotPaintCount
            {
                get { return (Int32)base.Attributes["SpotPaintCount"].Value; }
                set { base.Attributes["SpotPaintCount"].Value = value; }
            }
            public Currency SpotPaintMatAmt
            {
                get { return (Currency)base.Attributes["SpotPaintMatAmt"].Value; }
                set { base.Attributes["SpotPaintMatAmt"].Value = value; }
            }
            public Currency SundryCostsAmt
            {
                get { return (Currency)base.Attributes["SundryCostsAmt"].Value; }
                set { base.Attributes["SundryCostsAmt"].Value = value; }
            }
            /// <summary>
            /// The Surface entries form a third group beside the Repair and NewPart groups. Each
            /// group has its own amount, area count and unit count keys, and no group's properties
            /// touch another group's entries.
            /// </summary>
            public Currency SurfaceAmt
            {
                get { return (Currency)base.Attributes["SurfaceAmt"].Value; }
                set { base.Attributes["SurfaceAmt"].Value = value; }
            }
            public Int32 SurfaceAreaCount
            {
                get { return (Int32)base.Attributes["SurfaceAreaCount"].Value; }
                set { base.Attributes["SurfaceAreaCount"].Value = value; }
            }
            public Currency SurfacePaintMetalAmt
            {
                get { return (Currency)base.Attributes["SurfacePaintMetalAmt"].Value; }
                set { base.Attributes["SurfacePaintMetalAmt"].Value = value; }
            }
            public Currency SurfacePaintPlasticAmt
            {
                get { return (Currency)base.Attributes["SurfacePaintPlasticAmt"].Value; }
                set { base.Attributes["SurfacePaintPlasticAmt"].Value = value; }
            }
            public Int32 SurfaceUnitCount
            {
                get { return (Int32)base.Attributes["SurfaceUnitCount"].Value; }
                set { base.Attributes["SurfaceUnitCount"].Value = value; }
            }
            public Currency TotalLabourPaintAmt
            {
                get { return (Currency)base.Attributes["TotalLabourPaintAmt"].Value; }
                set { base.Attributes["TotalLabourPaintAmt"].Value = value; }
            }
            /// <summary>
            /// TotalPaintAmt is read and written like any other Currency entry. Its getter returns
            /// the stored value and does not add up the other amounts.
            /// </summary>
            public Currency TotalPaintAmt
            {
                get { return (Currency)base.Attributes["TotalPaintAmt"].Value; }
                set { base.Attributes["TotalPaintAmt"].Value = value; }
            }
            public Double TotalPaintWU
            {
                get { return (Double)base.Attributes["TotalPaintWU"].Value; }
                set { base.Attributes["TotalPaintWU"].Value = value; }
            }
            /// <summary>
            /// TotalPaintWUFAK is a separate Double entry from TotalPaintWU. Assigning one does not
            /// change the other, and nothing here derives one from the other.
            /// </summary>
            public Double TotalPaintWUFAK
            {
                get { return (Double)base.Attributes["TotalPaintWUFAK"].Value; }
                set { base.Attributes["TotalPaintWUFAK"].Value = value; }
            }
            /// <summary>
            /// This is the last of the 68 properties. Each registration in InitialiseAttributes has
            /// exactly one property with the same key and the same type.
            /// </summary>
            public Int32 TotalUnits
            {
                get { return (Int32)base.Attributes["TotalUnits"].Value; }
                set { base.Attributes["TotalUnits"].Value = value; }
            }
        
        /// <summary>
        /// Holds one public constant per registered key, 68 in all, and each constant's value
        /// equals its own name. Callers can name an entry through these constants instead of
        /// repeating the literal. Because they are const, their values are copied into any assembly
        /// that uses them. Changing a key string here therefore also means rebuilding those
        /// callers.
        /// </summary>
        public static class Attribute
        {
            /// <summary>
            /// The constants are listed in the same order as the registrations and the properties.
            /// Lining up the three lists shows a missing or misspelled key quickly.
            /// </summary>
            public const String AZTPrepDegreaseWU = "AZTPrepDegreaseWU";
            public const String AZTPrepIDManufWU = "AZTPrepIDManufWU";
            public const String AZTPrepMaskGlassWU = "AZTPrepMaskGlassWU";
            public const String AZTPrepMaskingWU = "AZTPrepMaskingWU";
            public const String AZTPrepMixingWU = "AZTPrepMixingWU";
            public const String AZTPrepSampleWU = "AZTPrepSampleWU";
            public const String BettermentDedPaintAmt = "BettermentDedPaintAmt";
            public const String BettermentPaintAmt = "BettermentPaintAmt";
            public const String CalcLabourPcnt = "CalcLabourPcnt";
            public const String FixedLabourPaintAmt = "FixedLabourPaintAmt";
            public const String FixedPaintMaterialAmt = "FixedPaintMaterialAmt";
            public const String FlatMatAmountDeduct = "FlatMatAmountDeduct";
            public const String FlatMaterialAmt = "FlatMaterialAmt";
            public const String IndexChangeAmt = "IndexChangeAmt";
            public const String LabourPaintAmt = "LabourPaintAmt";
            public const String MatConPrePnt = "MatConPrePnt";
            public const String MatConstMetalAmt = "MatConstMetalAmt";
            public const String MatConstPerSpotAmt = "MatConstPerSpotAmt";
            public const String MatConstPlasticAmt = "MatConstPlasticAmt";
            public const String MatConstSpotAmt = "MatConstSpotAmt";
            public const String NewPartAmt = "NewPartAmt";
            public const String NewPartAreaCount = "NewPartAreaCount";
            public const String NewPartMetalAmt = "NewPartMetalAmt";
            public const String NewPartPlasticLE1Amt = "NewPartPlasticLE1Amt";
            public const String NewPartPlasticLE2Amt = "NewPartPlasticLE2Amt";
            public const String NewPartPlasticLE3Amt = "NewPartPlasticLE3Amt";
            public const String NewPartPlasticLE4Amt = "NewPartPlasticLE4Amt";
            public const String NewPartUnitCount = "NewPartUnitCount";
            public const String PaintDiscountAmount = "PaintDiscountAmount";
            public const String PaintLabCESSTaxAmt = "PaintLabCESSTaxAmt";
            public const String PaintLabServiceTaxAmt = "PaintLabServiceTaxAmt";
            public const String PaintMatClearCoat = "PaintMatClearCoat";
            public const String PaintMatColourBasic = "PaintMatColourBasic";
            public const String PaintMatColourCoat = "PaintMatColourCoat";
            public const String PaintMaterialAmt = "PaintMaterialAmt";
            public const String PaintMatPrimerFiller = "PaintMatPrimerFiller";
            /// <summary>
            /// PaintWH and PaintWU name two distinct entries. Using the wrong constant reads a
            /// different Double value without any error.
            /// </summary>
            public const String PaintWH = "PaintWH";
            public const String PaintWU = "PaintWU";
            public const String PearlescentPaintAmt = "PearlescentPaintAmt";
            public const String PreparePaintSundryAmt = "PreparePaintSundryAmt";
            public const String PreparePartsWU = "PreparePartsWU";
            public const String PrepInCaseofPrepaint = "PrepInCaseofPrepaint";
            public const String PrepPanelsOffCar = "PrepPanelsOffCar";
            public const String PrepSinglePanelOffCar = "PrepSinglePanelOffCar";
            public const String PrepSpotPaintingWU = "PrepSpotPaintingWU";
            public const String PrepWorkMetalWU = "PrepWorkMetalWU";
            public const String PrepWorkPlasticWU = "PrepWorkPlasticWU";
            /// <summary>
            /// These two constant groups keep the Repair1 and Repair keys apart. Pick the constant
            /// carefully, because both groups hold the same kinds of amounts and counts.
            /// </summary>
            public const String Repair1Amt = "Repair1Amt";
            public const String Repair1AreaCount = "Repair1AreaCount";
            public const String Repair1UnitCount = "Repair1UnitCount";
            public const String RepairAmt = "RepairAmt";
            public const String RepairAreaCount = "RepairAreaCount";
            public const String RepairPaintMetalAmt = "RepairPaintMetalAmt";
            public const String RepairPaintPlasticAmt = "RepairPaintPlasticAmt";
            public const String RepairUnitCount = "RepairUnitCount";
            public const String SpotPaintCount = "SpotPaintCount";
            public const String SpotPaintMatAmt = "SpotPaintMatAmt";
            public const String SundryCostsAmt = "SundryCostsAmt";
            public const String SurfaceAmt = "SurfaceAmt";
            public const String SurfaceAreaCount = "SurfaceAreaCount";
            public const String SurfacePaintMetalAmt = "SurfacePaintMetalAmt";
            public const String SurfacePaintPlasticAmt = "SurfacePaintPlasticAmt";
            public const String SurfaceUnitCount = "SurfaceUnitCount";
            public const String TotalLabourPaintAmt = "TotalLabourPaintAmt";
            public const String TotalPaintAmt = "TotalPaintAmt";
            public const String TotalPaintWU = "TotalPaintWU";
            public const String TotalPaintWUFAK = "TotalPaintWUFAK";
            /// <summary>
            /// TotalUnits is the last key. It is registered as Int32 and its property casts to
            /// Int32, so this constant names an integer entry.
            /// </summary>
            public const String TotalUnits = "TotalUnits";
        }
    }
}
