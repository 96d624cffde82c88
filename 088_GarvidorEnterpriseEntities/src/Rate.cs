/*
 * Holds a set of rates: six labour rates, two paint rates, fixed-price amounts, a range of
 * discount, uplift and split figures, VAT and tax rates, a link to a PresetRate and a list of ID
 * block codes. Money values are stored as Currency and proportions and the paint index as Double,
 * all in Attributes under the nested Attribute keys. The constructor registers all 27 entries and
 * then wraps the collection in the IsNull helper. Linked records live in Associated: PresetRate as
 * one object, IDBlockCode as a list the caller edits in place.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Of the three declared associations, only PresetRate and IDBlockCode have keys and properties
    /// below. IDBlockCode is the one declared with 0 and AggregationType.None, and it is exposed as
    /// a whole list rather than a single object.
    /// </summary>
    [Serializable]
        [PersistenceInfo("OBID", "RRRATE")]
        [Versioned]
        [Association("PresetRate", "PresetRate", 1, AggregationType.Use, true)]
        [Association("IDBlockCode", "IDBlockCode", 0, AggregationType.None, true)]
        [Association("Rate", "DamageEstimate", 1, AggregationType.None, false)]
        public class Rate : DocumentEntity 
    {
        private RateIsNull m_IsNull;

        public RateIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// Every entry passes size 0 because none is a string. Lookups go by key, so the order of
        /// these calls does not decide which value a property returns, but every key a property
        /// uses must appear here.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.AgreedSplDiscount, 0, typeof(Double));
            AddAttributeInfo(Attribute.CorrosionProtection, 0, typeof(Currency));
            AddAttributeInfo(Attribute.FixedPricePaintAndMaterials, 0, typeof(Currency));
            AddAttributeInfo(Attribute.FixedSundryParts, 0, typeof(Currency));
            // LabourRate through LabourRate6 are six separate keys with no shared indexing. Code
            // that picks a labour rate by number has to map that number to the right constant
            // itself.
            AddAttributeInfo(Attribute.LabourRate, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate2, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate3, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate4, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate5, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate6, 0, typeof(Currency));
            // The VAT rates for labour, material and paint material are three separate Double
            // keys. The stored number carries no unit, so whether a rate is held as 20 or as 0.2
            // is settled by the code that reads it.
            AddAttributeInfo(Attribute.LabourVATRate, 0, typeof(Double));
            AddAttributeInfo(Attribute.MaterialVATRate, 0, typeof(Double));
            // The Pcnt-named values are plain Doubles with no range check here. A discount of 150
            // or -5 is stored as given.
            AddAttributeInfo(Attribute.OverallDiscountPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.PaintDiscount, 0, typeof(Double));
            AddAttributeInfo(Attribute.PaintIndex, 0, typeof(Double));
            AddAttributeInfo(Attribute.PaintMatSplitPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.PaintMatVATRate, 0, typeof(Double));
            AddAttributeInfo(Attribute.PaintRate, 0, typeof(Currency));
            AddAttributeInfo(Attribute.PaintRate2, 0, typeof(Currency));
            AddAttributeInfo(Attribute.PanMechLabourDiscnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.PartialPaintDiscount, 0, typeof(Double));
            // PartialPaintDiscount and PartialPaintDiscountGT50 are two distinct stored values.
            // Nothing here decides which one applies to a given case.
            AddAttributeInfo(Attribute.PartialPaintDiscountGT50, 0, typeof(Double));
            AddAttributeInfo(Attribute.PartsDiscountPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.PearlescentUpliftPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.SundryPartsPcnt, 0, typeof(Double));
            AddAttributeInfo(Attribute.TaxRate1, 0, typeof(Double));
            AddAttributeInfo(Attribute.TaxRate2, 0, typeof(Double));
        }


        /// <summary>
        /// Registration runs before the IsNull wrapper is created, so the wrapper receives a
        /// collection that already holds all 27 keys. Associations come from the class attributes
        /// and are not registered here.
        /// </summary>
        public Rate()
        {
            InitialiseAttributes();
            m_IsNull = new RateIsNull(Attributes);
        }

        /// <summary>
        /// Keys match the first argument of the PresetRate and IDBlockCode Association
        /// declarations. The third declared association has no key, so no property here reads it.
        /// </summary>
        public static class Association
        {
            public const string PresetRate = "PresetRate";
            public const string IDBlockCode = "IDBlockCode";
        }

        public static class Attribute
        {
            public const string AgreedSplDiscount = "AgreedSplDiscount";
            public const string CorrosionProtection = "CorrosionProtection";
            public const string FixedPricePaintAndMaterials = "FixedPricePaintAndMaterials";
            public const string FixedSundryParts = "FixedSundryParts";
            public const string LabourRate = "LabourRate";
            public const string LabourRate2 = "LabourRate2";
            public const string LabourRate3 = "LabourRate3";
            public const string LabourRate4 = "LabourRate4";
            public const string LabourRate5 = "LabourRate5";
            public const string LabourRate6 = "LabourRate6";
            public const string LabourVATRate = "LabourVATRate";
            public const string MaterialVATRate = "MaterialVATRate";
            public const string OverallDiscountPcnt = "OverallDiscountPcnt";
            public const string PaintDiscount = "PaintDiscount";
            public const string PaintIndex = "PaintIndex";
            public const string PaintMatSplitPcnt = "PaintMatSplitPcnt";
            public const string PaintMatVATRate = "PaintMatVATRate";
            public const string PaintRate = "PaintRate";
            public const string PaintRate2 = "PaintRate2";
            public const string PanMechLabourDiscnt = "PanMechLabourDiscnt";
            public const string PartialPaintDiscount = "PartialPaintDiscount";
            public const string PartialPaintDiscountGT50 = "PartialPaintDiscountGT50";
            public const string PartsDiscountPcnt = "PartsDiscountPcnt";
            public const string PearlescentUpliftPcnt = "PearlescentUpliftPcnt";
            public const string SundryPartsPcnt = "SundryPartsPcnt";
            public const string TaxRate1 = "TaxRate1";
            public const string TaxRate2 = "TaxRate2";
        }

        /// <summary>
        /// Every Double and Currency property unboxes with a direct cast, so reading an unset rate
        /// throws rather than yielding zero. A value must be stored before any calculation reads
        /// it.
        /// </summary>
        public Double AgreedSplDiscount { get { return (Double)Attributes[Attribute.AgreedSplDiscount].Value; } set { Attributes[Attribute.AgreedSplDiscount].Value = value; } }
        /// <summary>
        /// Currency is unboxed the same way, so the stored object has to be a Currency. A value
        /// boxed as Double or Decimal under this key fails the cast.
        /// </summary>
        public Currency CorrosionProtection { get { return (Currency)Attributes[Attribute.CorrosionProtection].Value; } set { Attributes[Attribute.CorrosionProtection].Value = value; } }
        public Currency FixedPricePaintAndMaterials { get { return (Currency)Attributes[Attribute.FixedPricePaintAndMaterials].Value; } set { Attributes[Attribute.FixedPricePaintAndMaterials].Value = value; } }
        public Currency FixedSundryParts { get { return (Currency)Attributes[Attribute.FixedSundryParts].Value; } set { Attributes[Attribute.FixedSundryParts].Value = value; } }
        public Currency LabourRate { get { return (Currency)Attributes[Attribute.LabourRate].Value; } set { Attributes[Attribute.LabourRate].Value = value; } }
        public Currency LabourRate2 { get { return (Currency)Attributes[Attribute.LabourRate2].Value; } set { Attributes[Attribute.LabourRate2].Value = value; } }
        public Currency LabourRate3 { get { return (Currency)Attributes[Attribute.LabourRate3].Value; } set { Attributes[Attribute.LabourRate3].Value = value; } }
        public Currency LabourRate4 { get { return (Currency)Attributes[Attribute.LabourRate4].Value; } set { Attributes[Attribute.LabourRate4].Value = value; } }
        public Currency LabourRate5 { get { return (Currency)Attributes[Attribute.LabourRate5].Value; } set { Attributes[Attribute.LabourRate5].Value = value; } }
        public Currency LabourRate6 { get { return (Currency)Attributes[Attribute.LabourRate6].Value; } set { Attributes[Attribute.LabourRate6].Value = value; } }
        public Double LabourVATRate { get { return (Double)Attributes[Attribute.LabourVATRate].Value; } set { Attributes[Attribute.LabourVATRate].Value = value; } }
        public Double MaterialVATRate { get { return (Double)Attributes[Attribute.MaterialVATRate].Value; } set { Attributes[Attribute.MaterialVATRate].Value = value; } }
        public Double OverallDiscountPcnt { get { return (Double)Attributes[Attribute.OverallDiscountPcnt].Value; } set { Attributes[Attribute.OverallDiscountPcnt].Value = value; } }
        public Double PaintDiscount { get { return (Double)Attributes[Attribute.PaintDiscount].Value; } set { Attributes[Attribute.PaintDiscount].Value = value; } }
        public Double PaintIndex { get { return (Double)Attributes[Attribute.PaintIndex].Value; } set { Attributes[Attribute.PaintIndex].Value = value; } }
        public Double PaintMatSplitPcnt { get { return (Double)Attributes[Attribute.PaintMatSplitPcnt].Value; } set { Attributes[Attribute.PaintMatSplitPcnt].Value = value; } }
        public Double PaintMatVATRate { get { return (Double)Attributes[Attribute.PaintMatVATRate].Value; } set { Attributes[Attribute.PaintMatVATRate].Value = value; } }
        public Currency PaintRate { get { return (Currency)Attributes[Attribute.PaintRate].Value; } set { Attributes[Attribute.PaintRate].Value = value; } }
        public Currency PaintRate2 { get { return (Currency)Attributes[Attribute.PaintRate2].Value; } set { Attributes[Attribute.PaintRate2].Value = value; } }
        public Double PanMechLabourDiscnt { get { return (Double)Attributes[Attribute.PanMechLabourDiscnt].Value; } set { Attributes[Attribute.PanMechLabourDiscnt].Value = value; } }
        public Double PartialPaintDiscount { get { return (Double)Attributes[Attribute.PartialPaintDiscount].Value; } set { Attributes[Attribute.PartialPaintDiscount].Value = value; } }
        public Double PartialPaintDiscountGT50 { get { return (Double)Attributes[Attribute.PartialPaintDiscountGT50].Value; } set { Attributes[Attribute.PartialPaintDiscountGT50].Value = value; } }
        public Double PartsDiscountPcnt { get { return (Double)Attributes[Attribute.PartsDiscountPcnt].Value; } set { Attributes[Attribute.PartsDiscountPcnt].Value = value; } }
        public Double PearlescentUpliftPcnt { get { return (Double)Attributes[Attribute.PearlescentUpliftPcnt].Value; } set { Attributes[Attribute.PearlescentUpliftPcnt].Value = value; } }
        public Double SundryPartsPcnt { get { return (Double)Attributes[Attribute.SundryPartsPcnt].Value; } set { Attributes[Attribute.SundryPartsPcnt].Value = value; } }
        public Double TaxRate1 { get { return (Double)Attributes[Attribute.TaxRate1].Value; } set { Attributes[Attribute.TaxRate1].Value = value; } }
        public Double TaxRate2 { get { return (Double)Attributes[Attribute.TaxRate2].Value; } set { Attributes[Attribute.TaxRate2].Value = value; } }
        /// <summary>
        /// PresetRate reads the single object in its link. The setter hands the new record to
        /// Replace on the link's list, so this property never exposes the list itself.
        /// </summary>
        public PresetRate PresetRate { get { return (PresetRate)Associated[Association.PresetRate].AsObject; } set { Associated[Association.PresetRate].AsList.Replace(value); } }
        /// <summary>
        /// IDBlockCode has no setter: callers add or remove codes on the returned EntityList. The
        /// cast expects AsList to return an EntityList of IDBlockCode and throws if the link holds
        /// a list of another type.
        /// </summary>
        public EntityList<IDBlockCode> IDBlockCode { get { return (EntityList<IDBlockCode>)Associated[Association.IDBlockCode].AsList; } }
    }
}
