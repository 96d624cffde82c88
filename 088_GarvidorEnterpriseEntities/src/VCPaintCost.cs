/*
 * Defines a serializable entity whose 66 values are stored as named, typed entries in the
 * Attributes collection inherited from DocumentEntity, not in one field per value. The constructor
 * first registers every key with its CLR type through InitialiseAttributes, then builds the
 * VCPaintCostIsNull companion over that same collection. Each public property reads or writes
 * exactly one entry by its string key and casts to the registered type on read. No property
 * derives a value from another, so totals and counts hold only what callers store. The nested
 * Attribute class publishes the same key strings as constants for code that addresses entries by
 * name.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// [Serializable] opts the class into runtime serialization, and since no field here is marked
    /// [NonSerialized], such a serializer includes m_IsNull with the rest. The persistence and
    /// association attributes are metadata only; nothing in this class reads them, and the meaning
    /// of the association's arguments (VCCalculation, 1, AggregationType.None, false) is fixed by
    /// AssociationAttribute.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "VCPCOT")]
    [AssociationAttribute("VCPaintCost", "VCCalculation", 1, AggregationType.None, false)]
    public class VCPaintCost : DocumentEntity
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced in this class, so every read of
        /// IsNull returns the same VCPaintCostIsNull instance, the one that was handed this
        /// entity's Attributes collection.
        /// </summary>
        private VCPaintCostIsNull m_IsNull;
        /// <summary>
        /// Read-only: with no setter, callers cannot swap in a companion built over a different
        /// collection.
        /// </summary>
        public VCPaintCostIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Each constant equals, character for character, a literal used in InitialiseAttributes
        /// and in the matching property accessor. The accessors use the literals, not these
        /// constants, so renaming a key means changing the constant, its AddAttributeInfo call and
        /// both accessor strings together; otherwise a property would look up a key that was never
        /// registered.
        /// </summary>
        public static class Attribute
        {

            /// <summary>
            /// These are const, so their values are copied into each calling assembly at compile
            /// time; after a change here, callers in other assemblies keep the old string until
            /// they are rebuilt.
            /// </summary>
            public const string AZTPrepDegreaseWU = "AZTPrepDegreaseWU";
            public const string AZTPrepIDManufWU = "AZTPrepIDManufWU";
            public const string AZTPrepMaskGlassWU = "AZTPrepMaskGlassWU";
            public const string AZTPrepMaskingWU = "AZTPrepMaskingWU";
            public const string AZTPrepMixingWU = "AZTPrepMixingWU";
            public const string AZTPrepSampleWU = "AZTPrepSampleWU";
            public const string BettermentDedPaintAmt = "BettermentDedPaintAmt";
            public const string BettermentPaintAmt = "BettermentPaintAmt";
            public const string CalcLabourPcnt = "CalcLabourPcnt";
            public const string FixedLabourPaintAmt = "FixedLabourPaintAmt";
            public const string FixedPaintMaterialAmt = "FixedPaintMaterialAmt";
            public const string FlatMatAmountDeduct = "FlatMatAmountDeduct";
            public const string FlatMaterialAmt = "FlatMaterialAmt";
            public const string IndexChangeAmt = "IndexChangeAmt";
            public const string LabourPaintAmt = "LabourPaintAmt";
            public const string MatConPrePnt = "MatConPrePnt";
            public const string MatConstMetalAmt = "MatConstMetalAmt";
            public const string MatConstPerSpotAmt = "MatConstPerSpotAmt";
            public const string MatConstPlasticAmt = "MatConstPlasticAmt";
            public const string MatConstSpotAmt = "MatConstSpotAmt";
            public const string NewPartAmt = "NewPartAmt";
            public const string NewPartAreaCount = "NewPartAreaCount";
            public const string NewPartMetalAmt = "NewPartMetalAmt";
            public const string NewPartPlasticLE1Amt = "NewPartPlasticLE1Amt";
            public const string NewPartPlasticLE2Amt = "NewPartPlasticLE2Amt";
            public const string NewPartPlasticLE3Amt = "NewPartPlasticLE3Amt";
            public const string NewPartPlasticLE4Amt = "NewPartPlasticLE4Amt";
            public const string NewPartUnitCount = "NewPartUnitCount";
            public const string PaintDiscountAmount = "PaintDiscountAmount";
            public const string PaintLabCESSTaxAmt = "PaintLabCESSTaxAmt";
            public const string PaintLabServiceTaxAmt = "PaintLabServiceTaxAmt";
            public const string PaintMaterialAmt = "PaintMaterialAmt";
            public const string PaintWU = "PaintWU";
            public const string PearlescentPaintAmt = "PearlescentPaintAmt";
            public const string PreparePaintSundryAmt = "PreparePaintSundryAmt";
            public const string PreparePartsWU = "PreparePartsWU";
            public const string PrepInCaseofPrepaint = "PrepInCaseofPrepaint";
            public const string PrepPanelsOffCar = "PrepPanelsOffCar";
            public const string PrepSinglePanelOffCar = "PrepSinglePanelOffCar";
            public const string PrepSpotPaintingWU = "PrepSpotPaintingWU";
            public const string PrepWorkMetalWU = "PrepWorkMetalWU";
            public const string PrepWorkPlasticWU = "PrepWorkPlasticWU";
            public const string RegNum = "RegNum";
            public const string RegOrder = "RegOrder";
            public const string Repair1Amt = "Repair1Amt";
            public const string Repair1AreaCount = "Repair1AreaCount";
            public const string Repair1UnitCount = "Repair1UnitCount";
            public const string RepairAmt = "RepairAmt";
            public const string RepairAreaCount = "RepairAreaCount";
            public const string RepairPaintMetalAmt = "RepairPaintMetalAmt";
            public const string RepairPaintPlasticAmt = "RepairPaintPlasticAmt";
            public const string RepairUnitCount = "RepairUnitCount";
            public const string SpotPaintCount = "SpotPaintCount";
            public const string SpotPaintMatAmt = "SpotPaintMatAmt";
            public const string SundryCostsAmt = "SundryCostsAmt";
            public const string SurfaceAmt = "SurfaceAmt";
            public const string SurfaceAreaCount = "SurfaceAreaCount";
            public const string SurfacePaintMetalAmt = "SurfacePaintMetalAmt";
            public const string SurfacePaintPlasticAmt = "SurfacePaintPlasticAmt";
            public const string SurfaceUnitCount = "SurfaceUnitCount";
            public const string TotalLabourPaintAmt = "TotalLabourPaintAmt";
            public const string TotalPaintAmt = "TotalPaintAmt";
            public const string TotalPaintWU = "TotalPaintWU";
            public const string TotalPaintWUFAK = "TotalPaintWUFAK";
            public const string TotalUnits = "TotalUnits";
            public const string VCStatus = "VCStatus";
        };

        /// <summary>
        /// Registers one entry per key, 66 in all, each with 0 as the second argument and the CLR
        /// type that the matching property casts to on read. The type given here and the getter's
        /// cast must agree, because for value types the getter unboxes, and unboxing succeeds only
        /// when the stored object is exactly that type.
        /// </summary>
        private void InitialiseAttributes()
        {
            // The double entries, such as these WU values, are read back with (double). If
            // Attributes["AZTPrepDegreaseWU"].Value were set directly to 2 (a boxed int), the
            // AZTPrepDegreaseWU getter would throw InvalidCastException, while 2.0 would read back
            // as 2.0.
            AddAttributeInfo("AZTPrepDegreaseWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepIDManufWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMaskGlassWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMaskingWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepMixingWU", 0, typeof(double));
            AddAttributeInfo("AZTPrepSampleWU", 0, typeof(double));
            // Currency entries are read with a (Currency) cast, whether Currency is a struct or a
            // class, so the stored object must be a Currency for the getter to succeed; a decimal
            // or double stored directly under this key would not pass the cast.
            AddAttributeInfo("BettermentDedPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("BettermentPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("CalcLabourPcnt", 0, typeof(double));
            AddAttributeInfo("FixedLabourPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("FixedPaintMaterialAmt", 0, typeof(Currency));
            AddAttributeInfo("FlatMatAmountDeduct", 0, typeof(Currency));
            AddAttributeInfo("FlatMaterialAmt", 0, typeof(Currency));
            AddAttributeInfo("IndexChangeAmt", 0, typeof(Currency));
            AddAttributeInfo("LabourPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("MatConPrePnt", 0, typeof(Currency));
            AddAttributeInfo("MatConstMetalAmt", 0, typeof(Currency));
            AddAttributeInfo("MatConstPerSpotAmt", 0, typeof(Currency));
            AddAttributeInfo("MatConstPlasticAmt", 0, typeof(Currency));
            AddAttributeInfo("MatConstSpotAmt", 0, typeof(Currency));
            AddAttributeInfo("NewPartAmt", 0, typeof(Currency));
            // Counts are int, so they hold whole numbers within Int32 range. A value such as 1.5
            // cannot get through the typed setter, and one written straight into Attributes under
            // this key would fail the (int) unbox in NewPartAreaCount.
            AddAttributeInfo("NewPartAreaCount", 0, typeof(int));
            AddAttributeInfo("NewPartMetalAmt", 0, typeof(Currency));
            AddAttributeInfo("NewPartPlasticLE1Amt", 0, typeof(Currency));
            AddAttributeInfo("NewPartPlasticLE2Amt", 0, typeof(Currency));
            AddAttributeInfo("NewPartPlasticLE3Amt", 0, typeof(Currency));
            AddAttributeInfo("NewPartPlasticLE4Amt", 0, typeof(Currency));
            AddAttributeInfo("NewPartUnitCount", 0, typeof(int));
            AddAttributeInfo("PaintDiscountAmount", 0, typeof(Currency));
            AddAttributeInfo("PaintLabCESSTaxAmt", 0, typeof(Currency));
            AddAttributeInfo("PaintLabServiceTaxAmt", 0, typeof(Currency));
            AddAttributeInfo("PaintMaterialAmt", 0, typeof(Currency));
            AddAttributeInfo("PaintWU", 0, typeof(double));
            AddAttributeInfo("PearlescentPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("PreparePaintSundryAmt", 0, typeof(Currency));
            AddAttributeInfo("PreparePartsWU", 0, typeof(double));
            // Unlike the double Prep entries around it, this one is registered as Currency, and
            // its property returns Currency, so code that handles the Prep values as a group must
            // not read it as a double.
            AddAttributeInfo("PrepInCaseofPrepaint", 0, typeof(Currency));
            AddAttributeInfo("PrepPanelsOffCar", 0, typeof(double));
            AddAttributeInfo("PrepSinglePanelOffCar", 0, typeof(double));
            AddAttributeInfo("PrepSpotPaintingWU", 0, typeof(double));
            AddAttributeInfo("PrepWorkMetalWU", 0, typeof(double));
            AddAttributeInfo("PrepWorkPlasticWU", 0, typeof(double));
            AddAttributeInfo("RegNum", 0, typeof(int));
            AddAttributeInfo("RegOrder", 0, typeof(int));
            AddAttributeInfo("Repair1Amt", 0, typeof(Currency));
            AddAttributeInfo("Repair1AreaCount", 0, typeof(int));
            AddAttributeInfo("Repair1UnitCount", 0, typeof(int));
            AddAttributeInfo("RepairAmt", 0, typeof(Currency));
            AddAttributeInfo("RepairAreaCount", 0, typeof(int));
            AddAttributeInfo("RepairPaintMetalAmt", 0, typeof(Currency));
            AddAttributeInfo("RepairPaintPlasticAmt", 0, typeof(Currency));
            AddAttributeInfo("RepairUnitCount", 0, typeof(int));
            AddAttributeInfo("SpotPaintCount", 0, typeof(int));
            AddAttributeInfo("SpotPaintMatAmt", 0, typeof(Currency));
            AddAttributeInfo("SundryCostsAmt", 0, typeof(Currency));
            AddAttributeInfo("SurfaceAmt", 0, typeof(Currency));
            AddAttributeInfo("SurfaceAreaCount", 0, typeof(int));
            AddAttributeInfo("SurfacePaintMetalAmt", 0, typeof(Currency));
            AddAttributeInfo("SurfacePaintPlasticAmt", 0, typeof(Currency));
            AddAttributeInfo("SurfaceUnitCount", 0, typeof(int));
            AddAttributeInfo("TotalLabourPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("TotalPaintAmt", 0, typeof(Currency));
            AddAttributeInfo("TotalPaintWU", 0, typeof(double));
            AddAttributeInfo("TotalPaintWUFAK", 0, typeof(double));
            AddAttributeInfo("TotalUnits", 0, typeof(int));
            // This is the same VCStatusEnum that the VCStatus property names without
            // qualification, because both sit in the Garvidor.Enterprise.Entities namespace.
            AddAttributeInfo("VCStatus", 0, typeof(Garvidor.Enterprise.Entities.VCStatusEnum));
        }

        /// <summary>
        /// The order matters: entries are registered first, so the collection passed to
        /// VCPaintCostIsNull already holds all 66 keys. Reversing the two calls would hand it a
        /// collection that does not yet contain them.
        /// </summary>
        public VCPaintCost()
        {
            InitialiseAttributes();
            m_IsNull = new VCPaintCostIsNull(Attributes);
        }

        /// <summary>
        /// Like every property below, this wraps one Attributes entry: the setter stores the value
        /// boxed as its declared type and the getter casts it back, so a round trip through the
        /// property always keeps the type consistent. Nothing checks range or sign, so negative
        /// values, NaN or infinity are stored exactly as given.
        /// </summary>
        public double AZTPrepDegreaseWU
        {
            get
            {
                // The key is looked up on every call and nothing is cached, so a value written
                // straight to Attributes["AZTPrepDegreaseWU"].Value is what the next read returns.
                return (double)Attributes["AZTPrepDegreaseWU"].Value;
            }
            set
            {
                Attributes["AZTPrepDegreaseWU"].Value = value;
            }
        }

        public double AZTPrepIDManufWU
        {
            get
            {
                return (double)Attributes["AZTPrepIDManufWU"].Value;
            }
            set
            {
                Attributes["AZTPrepIDManufWU"].Value = value;
            }
        }

        public double AZTPrepMaskGlassWU
        {
            get
            {
                return (double)Attributes["AZTPrepMaskGlassWU"].Value;
            }
            set
            {
                Attributes["AZTPrepMaskGlassWU"].Value = value;
            }
        }

        public double AZTPrepMaskingWU
        {
            get
            {
                return (double)Attributes["AZTPrepMaskingWU"].Value;
            }
            set
            {
                Attributes["AZTPrepMaskingWU"].Value = value;
            }
        }

        public double AZTPrepMixingWU
        {
            get
            {
                return (double)Attributes["AZTPrepMixingWU"].Value;
            }
            set
            {
                Attributes["AZTPrepMixingWU"].Value = value;
            }
        }

        public double AZTPrepSampleWU
        {
            get
            {
                return (double)Attributes["AZTPrepSampleWU"].Value;
            }
            set
            {
                Attributes["AZTPrepSampleWU"].Value = value;
            }
        }

        /// <summary>
        /// BettermentDedPaintAmt and BettermentPaintAmt are separate keys; setting one leaves the
        /// other unchanged, and this class does not compute either from the other.
        /// </summary>
        public Currency BettermentDedPaintAmt
        {
            get
            {
                return (Currency)Attributes["BettermentDedPaintAmt"].Value;
            }
            set
            {
                Attributes["BettermentDedPaintAmt"].Value = value;
            }
        }

        public Currency BettermentPaintAmt
        {
            get
            {
                return (Currency)Attributes["BettermentPaintAmt"].Value;
            }
            set
            {
                Attributes["BettermentPaintAmt"].Value = value;
            }
        }

        /// <summary>
        /// Stored as a plain double with no scaling in this class, so whether 15 or 0.15 stands for
        /// fifteen percent is settled by the code that writes and reads it.
        /// </summary>
        public double CalcLabourPcnt
        {
            get
            {
                return (double)Attributes["CalcLabourPcnt"].Value;
            }
            set
            {
                Attributes["CalcLabourPcnt"].Value = value;
            }
        }

        /// <summary>
        /// FixedLabourPaintAmt and FixedPaintMaterialAmt are independent of LabourPaintAmt and
        /// PaintMaterialAmt; nothing here chooses between a fixed and a non-fixed amount.
        /// </summary>
        public Currency FixedLabourPaintAmt
        {
            get
            {
                return (Currency)Attributes["FixedLabourPaintAmt"].Value;
            }
            set
            {
                Attributes["FixedLabourPaintAmt"].Value = value;
            }
        }

        public Currency FixedPaintMaterialAmt
        {
            get
            {
                return (Currency)Attributes["FixedPaintMaterialAmt"].Value;
            }
            set
            {
                Attributes["FixedPaintMaterialAmt"].Value = value;
            }
        }

        /// <summary>
        /// FlatMatAmountDeduct and FlatMaterialAmt are distinct entries; no subtraction of one from
        /// the other happens in this class.
        /// </summary>
        public Currency FlatMatAmountDeduct
        {
            get
            {
                return (Currency)Attributes["FlatMatAmountDeduct"].Value;
            }
            set
            {
                Attributes["FlatMatAmountDeduct"].Value = value;
            }
        }

        public Currency FlatMaterialAmt
        {
            get
            {
                return (Currency)Attributes["FlatMaterialAmt"].Value;
            }
            set
            {
                Attributes["FlatMaterialAmt"].Value = value;
            }
        }

        public Currency IndexChangeAmt
        {
            get
            {
                return (Currency)Attributes["IndexChangeAmt"].Value;
            }
            set
            {
                Attributes["IndexChangeAmt"].Value = value;
            }
        }

        /// <summary>
        /// Independent of FixedLabourPaintAmt and TotalLabourPaintAmt: this class neither adds them
        /// up nor checks one against another.
        /// </summary>
        public Currency LabourPaintAmt
        {
            get
            {
                return (Currency)Attributes["LabourPaintAmt"].Value;
            }
            set
            {
                Attributes["LabourPaintAmt"].Value = value;
            }
        }

        public Currency MatConPrePnt
        {
            get
            {
                return (Currency)Attributes["MatConPrePnt"].Value;
            }
            set
            {
                Attributes["MatConPrePnt"].Value = value;
            }
        }

        public Currency MatConstMetalAmt
        {
            get
            {
                return (Currency)Attributes["MatConstMetalAmt"].Value;
            }
            set
            {
                Attributes["MatConstMetalAmt"].Value = value;
            }
        }

        public Currency MatConstPerSpotAmt
        {
            get
            {
                return (Currency)Attributes["MatConstPerSpotAmt"].Value;
            }
            set
            {
                Attributes["MatConstPerSpotAmt"].Value = value;
            }
        }

        public Currency MatConstPlasticAmt
        {
            get
            {
                return (Currency)Attributes["MatConstPlasticAmt"].Value;
            }
            set
            {
                Attributes["MatConstPlasticAmt"].Value = value;
            }
        }

        public Currency MatConstSpotAmt
        {
            get
            {
                return (Currency)Attributes["MatConstSpotAmt"].Value;
            }
            set
            {
                Attributes["MatConstSpotAmt"].Value = value;
            }
        }

        public Currency NewPartAmt
        {
            get
            {
                return (Currency)Attributes["NewPartAmt"].Value;
            }
            set
            {
                Attributes["NewPartAmt"].Value = value;
            }
        }

        /// <summary>
        /// The area and unit counts for new parts are separate entries, so a caller that needs them
        /// to agree must update both itself.
        /// </summary>
        public int NewPartAreaCount
        {
            get
            {
                return (int)Attributes["NewPartAreaCount"].Value;
            }
            set
            {
                Attributes["NewPartAreaCount"].Value = value;
            }
        }

        public Currency NewPartMetalAmt
        {
            get
            {
                return (Currency)Attributes["NewPartMetalAmt"].Value;
            }
            set
            {
                Attributes["NewPartMetalAmt"].Value = value;
            }
        }

        /// <summary>
        /// The four NewPartPlasticLE amounts use keys that differ only in their digit; a wrong
        /// digit in either accessor string would silently read or write a neighbouring amount
        /// instead of failing.
        /// </summary>
        public Currency NewPartPlasticLE1Amt
        {
            get
            {
                return (Currency)Attributes["NewPartPlasticLE1Amt"].Value;
            }
            set
            {
                Attributes["NewPartPlasticLE1Amt"].Value = value;
            }
        }

        public Currency NewPartPlasticLE2Amt
        {
            get
            {
                return (Currency)Attributes["NewPartPlasticLE2Amt"].Value;
            }
            set
            {
                Attributes["NewPartPlasticLE2Amt"].Value = value;
            }
        }

        public Currency NewPartPlasticLE3Amt
        {
            get
            {
                return (Currency)Attributes["NewPartPlasticLE3Amt"].Value;
            }
            set
            {
                Attributes["NewPartPlasticLE3Amt"].Value = value;
            }
        }

        public Currency NewPartPlasticLE4Amt
        {
            get
            {
                return (Currency)Attributes["NewPartPlasticLE4Amt"].Value;
            }
            set
            {
                Attributes["NewPartPlasticLE4Amt"].Value = value;
            }
        }

        public int NewPartUnitCount
        {
            get
            {
                return (int)Attributes["NewPartUnitCount"].Value;
            }
            set
            {
                Attributes["NewPartUnitCount"].Value = value;
            }
        }

        /// <summary>
        /// This key ends in "Amount" where most money keys here end in "Amt"; lookups need the
        /// exact spelling, so code that builds keys from a pattern would miss it.
        /// </summary>
        public Currency PaintDiscountAmount
        {
            get
            {
                return (Currency)Attributes["PaintDiscountAmount"].Value;
            }
            set
            {
                Attributes["PaintDiscountAmount"].Value = value;
            }
        }

        /// <summary>
        /// The two paint labour tax amounts are stored, not calculated; nothing here derives them
        /// from LabourPaintAmt or any rate.
        /// </summary>
        public Currency PaintLabCESSTaxAmt
        {
            get
            {
                return (Currency)Attributes["PaintLabCESSTaxAmt"].Value;
            }
            set
            {
                Attributes["PaintLabCESSTaxAmt"].Value = value;
            }
        }

        public Currency PaintLabServiceTaxAmt
        {
            get
            {
                return (Currency)Attributes["PaintLabServiceTaxAmt"].Value;
            }
            set
            {
                Attributes["PaintLabServiceTaxAmt"].Value = value;
            }
        }

        public Currency PaintMaterialAmt
        {
            get
            {
                return (Currency)Attributes["PaintMaterialAmt"].Value;
            }
            set
            {
                Attributes["PaintMaterialAmt"].Value = value;
            }
        }

        /// <summary>
        /// PaintWU and TotalPaintWU are separate entries; setting PaintWU does not change
        /// TotalPaintWU.
        /// </summary>
        public double PaintWU
        {
            get
            {
                return (double)Attributes["PaintWU"].Value;
            }
            set
            {
                Attributes["PaintWU"].Value = value;
            }
        }

        public Currency PearlescentPaintAmt
        {
            get
            {
                return (Currency)Attributes["PearlescentPaintAmt"].Value;
            }
            set
            {
                Attributes["PearlescentPaintAmt"].Value = value;
            }
        }

        public Currency PreparePaintSundryAmt
        {
            get
            {
                return (Currency)Attributes["PreparePaintSundryAmt"].Value;
            }
            set
            {
                Attributes["PreparePaintSundryAmt"].Value = value;
            }
        }

        public double PreparePartsWU
        {
            get
            {
                return (double)Attributes["PreparePartsWU"].Value;
            }
            set
            {
                Attributes["PreparePartsWU"].Value = value;
            }
        }

        public Currency PrepInCaseofPrepaint
        {
            get
            {
                return (Currency)Attributes["PrepInCaseofPrepaint"].Value;
            }
            set
            {
                Attributes["PrepInCaseofPrepaint"].Value = value;
            }
        }

        /// <summary>
        /// PrepPanelsOffCar and PrepSinglePanelOffCar are doubles even though their keys lack the
        /// WU suffix, so they must be read and written as double, not as int.
        /// </summary>
        public double PrepPanelsOffCar
        {
            get
            {
                return (double)Attributes["PrepPanelsOffCar"].Value;
            }
            set
            {
                Attributes["PrepPanelsOffCar"].Value = value;
            }
        }

        public double PrepSinglePanelOffCar
        {
            get
            {
                return (double)Attributes["PrepSinglePanelOffCar"].Value;
            }
            set
            {
                Attributes["PrepSinglePanelOffCar"].Value = value;
            }
        }

        public double PrepSpotPaintingWU
        {
            get
            {
                return (double)Attributes["PrepSpotPaintingWU"].Value;
            }
            set
            {
                Attributes["PrepSpotPaintingWU"].Value = value;
            }
        }

        public double PrepWorkMetalWU
        {
            get
            {
                return (double)Attributes["PrepWorkMetalWU"].Value;
            }
            set
            {
                Attributes["PrepWorkMetalWU"].Value = value;
            }
        }

        public double PrepWorkPlasticWU
        {
            get
            {
                return (double)Attributes["PrepWorkPlasticWU"].Value;
            }
            set
            {
                Attributes["PrepWorkPlasticWU"].Value = value;
            }
        }

        /// <summary>
        /// Held as an int like the counts, so only whole numbers within Int32 range fit; RegOrder
        /// beside it is a separate entry with no ordering rule enforced here.
        /// </summary>
        public int RegNum
        {
            get
            {
                return (int)Attributes["RegNum"].Value;
            }
            set
            {
                Attributes["RegNum"].Value = value;
            }
        }

        public int RegOrder
        {
            get
            {
                return (int)Attributes["RegOrder"].Value;
            }
            set
            {
                Attributes["RegOrder"].Value = value;
            }
        }

        /// <summary>
        /// Repair1Amt, Repair1AreaCount and Repair1UnitCount form a set parallel to RepairAmt,
        /// RepairAreaCount and RepairUnitCount under different keys, and writing to one set leaves
        /// the other untouched.
        /// </summary>
        public Currency Repair1Amt
        {
            get
            {
                return (Currency)Attributes["Repair1Amt"].Value;
            }
            set
            {
                Attributes["Repair1Amt"].Value = value;
            }
        }

        public int Repair1AreaCount
        {
            get
            {
                return (int)Attributes["Repair1AreaCount"].Value;
            }
            set
            {
                Attributes["Repair1AreaCount"].Value = value;
            }
        }

        public int Repair1UnitCount
        {
            get
            {
                return (int)Attributes["Repair1UnitCount"].Value;
            }
            set
            {
                Attributes["Repair1UnitCount"].Value = value;
            }
        }

        public Currency RepairAmt
        {
            get
            {
                return (Currency)Attributes["RepairAmt"].Value;
            }
            set
            {
                Attributes["RepairAmt"].Value = value;
            }
        }

        public int RepairAreaCount
        {
            get
            {
                return (int)Attributes["RepairAreaCount"].Value;
            }
            set
            {
                Attributes["RepairAreaCount"].Value = value;
            }
        }

        /// <summary>
        /// The metal and plastic repair paint amounts are kept apart from RepairAmt; none of the
        /// three is summed from the others here.
        /// </summary>
        public Currency RepairPaintMetalAmt
        {
            get
            {
                return (Currency)Attributes["RepairPaintMetalAmt"].Value;
            }
            set
            {
                Attributes["RepairPaintMetalAmt"].Value = value;
            }
        }

        public Currency RepairPaintPlasticAmt
        {
            get
            {
                return (Currency)Attributes["RepairPaintPlasticAmt"].Value;
            }
            set
            {
                Attributes["RepairPaintPlasticAmt"].Value = value;
            }
        }

        public int RepairUnitCount
        {
            get
            {
                return (int)Attributes["RepairUnitCount"].Value;
            }
            set
            {
                Attributes["RepairUnitCount"].Value = value;
            }
        }

        /// <summary>
        /// SpotPaintCount is an int count, while MatConstPerSpotAmt and MatConstSpotAmt are
        /// Currency; no multiplication of count by per-spot amount happens in this class.
        /// </summary>
        public int SpotPaintCount
        {
            get
            {
                return (int)Attributes["SpotPaintCount"].Value;
            }
            set
            {
                Attributes["SpotPaintCount"].Value = value;
            }
        }

        public Currency SpotPaintMatAmt
        {
            get
            {
                return (Currency)Attributes["SpotPaintMatAmt"].Value;
            }
            set
            {
                Attributes["SpotPaintMatAmt"].Value = value;
            }
        }

        public Currency SundryCostsAmt
        {
            get
            {
                return (Currency)Attributes["SundryCostsAmt"].Value;
            }
            set
            {
                Attributes["SundryCostsAmt"].Value = value;
            }
        }

        public Currency SurfaceAmt
        {
            get
            {
                return (Currency)Attributes["SurfaceAmt"].Value;
            }
            set
            {
                Attributes["SurfaceAmt"].Value = value;
            }
        }

        public int SurfaceAreaCount
        {
            get
            {
                return (int)Attributes["SurfaceAreaCount"].Value;
            }
            set
            {
                Attributes["SurfaceAreaCount"].Value = value;
            }
        }

        /// <summary>
        /// The surface metal and plastic amounts stand apart from SurfaceAmt in the same way as the
        /// repair and new-part amounts do.
        /// </summary>
        public Currency SurfacePaintMetalAmt
        {
            get
            {
                return (Currency)Attributes["SurfacePaintMetalAmt"].Value;
            }
            set
            {
                Attributes["SurfacePaintMetalAmt"].Value = value;
            }
        }

        public Currency SurfacePaintPlasticAmt
        {
            get
            {
                return (Currency)Attributes["SurfacePaintPlasticAmt"].Value;
            }
            set
            {
                Attributes["SurfacePaintPlasticAmt"].Value = value;
            }
        }

        public int SurfaceUnitCount
        {
            get
            {
                return (int)Attributes["SurfaceUnitCount"].Value;
            }
            set
            {
                Attributes["SurfaceUnitCount"].Value = value;
            }
        }

        /// <summary>
        /// Stored as given: this total is not recomputed from LabourPaintAmt, FixedLabourPaintAmt
        /// or the tax amounts, so it can disagree with them unless the writing code keeps them in
        /// step.
        /// </summary>
        public Currency TotalLabourPaintAmt
        {
            get
            {
                return (Currency)Attributes["TotalLabourPaintAmt"].Value;
            }
            set
            {
                Attributes["TotalLabourPaintAmt"].Value = value;
            }
        }

        /// <summary>
        /// Like the other totals, TotalPaintAmt is not derived from any amount here; reading it
        /// returns only the last value stored under its key.
        /// </summary>
        public Currency TotalPaintAmt
        {
            get
            {
                return (Currency)Attributes["TotalPaintAmt"].Value;
            }
            set
            {
                Attributes["TotalPaintAmt"].Value = value;
            }
        }

        public double TotalPaintWU
        {
            get
            {
                return (double)Attributes["TotalPaintWU"].Value;
            }
            set
            {
                Attributes["TotalPaintWU"].Value = value;
            }
        }

        /// <summary>
        /// A separate double from TotalPaintWU under its own key; the two are never converted into
        /// each other in this class.
        /// </summary>
        public double TotalPaintWUFAK
        {
            get
            {
                return (double)Attributes["TotalPaintWUFAK"].Value;
            }
            set
            {
                Attributes["TotalPaintWUFAK"].Value = value;
            }
        }

        /// <summary>
        /// An int with no link to NewPartUnitCount, RepairUnitCount, Repair1UnitCount or
        /// SurfaceUnitCount; it is not their sum unless the writing code makes it so.
        /// </summary>
        public int TotalUnits
        {
            get
            {
                return (int)Attributes["TotalUnits"].Value;
            }
            set
            {
                Attributes["TotalUnits"].Value = value;
            }
        }

        /// <summary>
        /// The setter accepts any VCStatusEnum value, including one outside the declared members
        /// such as a value cast from an arbitrary int, since C# allows that and nothing here checks
        /// it; the getter returns whatever was stored.
        /// </summary>
        public VCStatusEnum VCStatus
        {
            get
            {
                return (VCStatusEnum)Attributes["VCStatus"].Value;
            }
            set
            {
                Attributes["VCStatus"].Value = value;
            }
        }

    }

}
