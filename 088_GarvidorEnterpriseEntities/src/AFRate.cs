/*
 * Holds one named set of charging rates on the LEGACY_NET connection. It has five labour rates,
 * two paint rates, fixed amounts, VAT and tax rates, and several discount and uplift percentages.
 * Monetary amounts are typed Currency, and rates and percentages are double. The constructor
 * registers all of them before building the AFRateIsNull helper. Templates, rate groups and preset
 * rates declare this entity as their parent without an accessor here, while the owned AFBlockCode
 * entries are exposed as a list. Nothing in the class computes with these values; each property
 * only reads or writes its slot.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFRATE", ConnectionName = "LEGACY_NET")]
    [Association("AFRate", "AFTemplate", 1, AggregationType.Parent, false)]
    [Association("AFRate", "RateGroupAFRate", 1, AggregationType.Parent, false)]
    [Association("AFBlockCode", "AFBlockCode", 0, AggregationType.Child, true)]
    [Association("AFRate", "PresetRate", 1, AggregationType.Parent, false)]
    public class AFRate : DocumentEntity
    {
        private AFRateIsNull m_IsNull;

        public AFRateIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Attributes are registered alphabetically. Only Name (35) and Notes (250) carry a
        /// non-zero size, and every amount or rate passes 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Company_OBID, 0, typeof(Guid));
            // Registered as Currency, so the getters cast to Currency. A slot holding a plain
            // decimal or double would fail that cast with InvalidCastException.
            AddAttributeInfo(Attribute.CorrosionProtection, 0, typeof(Currency));
            // FixedPricePaintAndMaterials is stored beside the paint rates, and this class chooses
            // neither over the other.
            AddAttributeInfo(Attribute.FixedPricePaintAndMaterials, 0, typeof(Currency));
            AddAttributeInfo(Attribute.FixedSundryParts, 0, typeof(Currency));
            // LabourRate through LabourRate5 are five separate Currency slots. This class does not
            // pick between them or fall back from one to another.
            AddAttributeInfo(Attribute.LabourRate, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate2, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate3, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate4, 0, typeof(Currency));
            AddAttributeInfo(Attribute.LabourRate5, 0, typeof(Currency));
            // LabourVATRate, MaterialVATRate and PaintMatVATRate are separate double slots, so
            // labour, material and paint-and-material VAT can differ within one rate set.
            AddAttributeInfo(Attribute.LabourVATRate, 0, typeof(double));
            AddAttributeInfo(Attribute.MaterialVATRate, 0, typeof(double));
            // Name is limited to 35 here, narrower than the 45 used for AFAddress.Name.
            AddAttributeInfo(Attribute.Name, 35, typeof(string));
            AddAttributeInfo(Attribute.Notes, 250, typeof(string));
            // The percentage attributes are plain doubles. The class stores whatever number is set
            // and applies no range check.
            AddAttributeInfo(Attribute.OverallDiscountPcnt, 0, typeof(double));
            AddAttributeInfo(Attribute.PaintDiscount, 0, typeof(double));
            AddAttributeInfo(Attribute.PaintIndex, 0, typeof(double));
            AddAttributeInfo(Attribute.PaintMatSplitPcnt, 0, typeof(double));
            AddAttributeInfo(Attribute.PaintMatVATRate, 0, typeof(double));
            // PaintRate and PaintRate2, like the labour rates, are independent Currency slots.
            AddAttributeInfo(Attribute.PaintRate, 0, typeof(Currency));
            AddAttributeInfo(Attribute.PaintRate2, 0, typeof(Currency));
            AddAttributeInfo(Attribute.PanMechLabourDiscnt, 0, typeof(double));
            AddAttributeInfo(Attribute.PartsDiscountPcnt, 0, typeof(double));
            AddAttributeInfo(Attribute.PearlescentUpliftPcnt, 0, typeof(double));
            // SundryPartsPcnt (double) and FixedSundryParts (Currency) are both stored, and
            // neither is chosen over the other here.
            AddAttributeInfo(Attribute.SundryPartsPcnt, 0, typeof(double));
            // TaxRate1 and TaxRate2 are doubles stored alongside the three VAT rates and separate
            // from them.
            AddAttributeInfo(Attribute.TaxRate1, 0, typeof(double));
            AddAttributeInfo(Attribute.TaxRate2, 0, typeof(double));
        }

        public AFRate()
            : base()
        {
            InitialiseAttributes();
            // Built last, so the helper receives the collection after all twenty-six attributes
            // are in it.
            m_IsNull = new AFRateIsNull(base.Attributes);
        }

        #region Attribute Accessors
        public Guid Company_OBID
        {
            // An unboxing cast. A null slot throws NullReferenceException, and a value boxed as
            // anything but Guid throws InvalidCastException.
            get { return (Guid)Attributes[Attribute.Company_OBID].Value; }
            set { Attributes[Attribute.Company_OBID].Value = value; }
        }
        public Currency CorrosionProtection
        {
            // The cast throws InvalidCastException if the slot holds anything other than a
            // Currency value.
            get { return (Currency)Attributes[Attribute.CorrosionProtection].Value; }
            set { Attributes[Attribute.CorrosionProtection].Value = value; }
        }
        public Currency FixedPricePaintAndMaterials
        {
            get { return (Currency)Attributes[Attribute.FixedPricePaintAndMaterials].Value; }
            set { Attributes[Attribute.FixedPricePaintAndMaterials].Value = value; }
        }
        public Currency FixedSundryParts
        {
            get { return (Currency)Attributes[Attribute.FixedSundryParts].Value; }
            set { Attributes[Attribute.FixedSundryParts].Value = value; }
        }
        public Currency LabourRate
        {
            get { return (Currency)Attributes[Attribute.LabourRate].Value; }
            set { Attributes[Attribute.LabourRate].Value = value; }
        }
        public Currency LabourRate2
        {
            get { return (Currency)Attributes[Attribute.LabourRate2].Value; }
            set { Attributes[Attribute.LabourRate2].Value = value; }
        }
        public Currency LabourRate3
        {
            get { return (Currency)Attributes[Attribute.LabourRate3].Value; }
            set { Attributes[Attribute.LabourRate3].Value = value; }
        }
        public Currency LabourRate4
        {
            get { return (Currency)Attributes[Attribute.LabourRate4].Value; }
            set { Attributes[Attribute.LabourRate4].Value = value; }
        }
        public Currency LabourRate5
        {
            get { return (Currency)Attributes[Attribute.LabourRate5].Value; }
            set { Attributes[Attribute.LabourRate5].Value = value; }
        }
        public double LabourVATRate
        {
            // Unboxing to double. A boxed float or int, such as 20, throws InvalidCastException,
            // so rates must be written as double.
            get { return (double)Attributes[Attribute.LabourVATRate].Value; }
            set { Attributes[Attribute.LabourVATRate].Value = value; }
        }
        public double MaterialVATRate
        {
            get { return (double)Attributes[Attribute.MaterialVATRate].Value; }
            set { Attributes[Attribute.MaterialVATRate].Value = value; }
        }
        public string Name
        {
            // Returns null rather than throwing when the slot is empty or does not hold a string.
            get { return Attributes[Attribute.Name].Value as string; }
            set { Attributes[Attribute.Name].Value = value; }
        }
        public string Notes
        {
            get { return Attributes[Attribute.Notes].Value as string; }
            set { Attributes[Attribute.Notes].Value = value; }
        }
        public double OverallDiscountPcnt
        {
            get { return (double)Attributes[Attribute.OverallDiscountPcnt].Value; }
            set { Attributes[Attribute.OverallDiscountPcnt].Value = value; }
        }
        public double PaintDiscount
        {
            get { return (double)Attributes[Attribute.PaintDiscount].Value; }
            set { Attributes[Attribute.PaintDiscount].Value = value; }
        }
        public double PaintIndex
        {
            get { return (double)Attributes[Attribute.PaintIndex].Value; }
            set { Attributes[Attribute.PaintIndex].Value = value; }
        }
        public double PaintMatSplitPcnt
        {
            get { return (double)Attributes[Attribute.PaintMatSplitPcnt].Value; }
            set { Attributes[Attribute.PaintMatSplitPcnt].Value = value; }
        }
        public double PaintMatVATRate
        {
            get { return (double)Attributes[Attribute.PaintMatVATRate].Value; }
            set { Attributes[Attribute.PaintMatVATRate].Value = value; }
        }
        public Currency PaintRate
        {
            get { return (Currency)Attributes[Attribute.PaintRate].Value; }
            set { Attributes[Attribute.PaintRate].Value = value; }
        }
        public Currency PaintRate2
        {
            get { return (Currency)Attributes[Attribute.PaintRate2].Value; }
            set { Attributes[Attribute.PaintRate2].Value = value; }
        }
        /// <summary>
        /// A discount slot separate from PaintDiscount and OverallDiscountPcnt. The class never
        /// combines them.
        /// </summary>
        public double PanMechLabourDiscnt
        {
            get { return (double)Attributes[Attribute.PanMechLabourDiscnt].Value; }
            set { Attributes[Attribute.PanMechLabourDiscnt].Value = value; }
        }
        public double PartsDiscountPcnt
        {
            get { return (double)Attributes[Attribute.PartsDiscountPcnt].Value; }
            set { Attributes[Attribute.PartsDiscountPcnt].Value = value; }
        }
        public double PearlescentUpliftPcnt
        {
            get { return (double)Attributes[Attribute.PearlescentUpliftPcnt].Value; }
            set { Attributes[Attribute.PearlescentUpliftPcnt].Value = value; }
        }
        public double SundryPartsPcnt
        {
            get { return (double)Attributes[Attribute.SundryPartsPcnt].Value; }
            set { Attributes[Attribute.SundryPartsPcnt].Value = value; }
        }
        public double TaxRate1
        {
            get { return (double)Attributes[Attribute.TaxRate1].Value; }
            set { Attributes[Attribute.TaxRate1].Value = value; }
        }
        public double TaxRate2
        {
            get { return (double)Attributes[Attribute.TaxRate2].Value; }
            set { Attributes[Attribute.TaxRate2].Value = value; }
        }
        #endregion

        #region Association Accessors
        /// <summary>
        /// Get-only, so the list cannot be swapped through this property. Changes to the block
        /// codes go through the returned list itself.
        /// </summary>
        public EntityList<AFBlockCode> AFBlockCode
        {
            // The cast to EntityList<AFBlockCode> throws InvalidCastException if the association's
            // list view is of another type.
            get { return (EntityList<AFBlockCode>)Associated[Association.AFBlockCode].AsList; }
        }

        #endregion
        /// <summary>
        /// Only AFBlockCode has a key, because it is the only association here declared with true
        /// as its last argument.
        /// </summary>
        public static class Association
        {
            public const string AFBlockCode = "AFBlockCode";
        }

        public static class Attribute
        {
            public const string Company_OBID = "Company_OBID";
            public const string CorrosionProtection = "CorrosionProtection";
            public const string FixedPricePaintAndMaterials = "FixedPricePaintAndMaterials";
            public const string FixedSundryParts = "FixedSundryParts";
            public const string LabourRate = "LabourRate";
            public const string LabourRate2 = "LabourRate2";
            public const string LabourRate3 = "LabourRate3";
            public const string LabourRate4 = "LabourRate4";
            public const string LabourRate5 = "LabourRate5";
            public const string LabourVATRate = "LabourVATRate";
            public const string MaterialVATRate = "MaterialVATRate";
            public const string Name = "Name";
            public const string Notes = "Notes";
            public const string OverallDiscountPcnt = "OverallDiscountPcnt";
            public const string PaintDiscount = "PaintDiscount";
            public const string PaintIndex = "PaintIndex";
            public const string PaintMatSplitPcnt = "PaintMatSplitPcnt";
            public const string PaintMatVATRate = "PaintMatVATRate";
            public const string PaintRate = "PaintRate";
            public const string PaintRate2 = "PaintRate2";
            public const string PanMechLabourDiscnt = "PanMechLabourDiscnt";
            public const string PartsDiscountPcnt = "PartsDiscountPcnt";
            public const string PearlescentUpliftPcnt = "PearlescentUpliftPcnt";
            public const string SundryPartsPcnt = "SundryPartsPcnt";
            public const string TaxRate1 = "TaxRate1";
            public const string TaxRate2 = "TaxRate2";
        }
    }
}
