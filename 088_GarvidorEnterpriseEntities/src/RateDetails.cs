/*
 * Holds one set of repair rate figures: labour and paint rates as Currency, discounts, VAT and tax
 * rates as double, a model name and a year range, all stored as named attributes on the inherited
 * DocumentEntity collection. The constructor registers the twenty-eight attributes and then builds
 * a RateDetailsIsNull helper over the same collection, so registration must come first. Each typed
 * property reads and writes one attribute by name, and Manufacturer and RateDefinition reach
 * linked entities through the base Associated collection. The nested Attribute and Association
 * classes hold the same names as constants.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The RateDefinition association here pairs with the RateDefinition class's own RateDetails
	/// association, so each detail row points to one owning definition. The RateBlockCodes entry,
	/// named for this class, gets no property.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "RATDET", "RATESMGMT")]
	[AssociationAttribute( "Manufacturer", "MANUFACTURER_AX" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "RateDefinition", "RateDefinition" , 1 , AggregationType.Composite , true)]
	[AssociationAttribute( "RateDetails", "RateBlockCodes" , 0 , AggregationType.Composite )]
	public class RateDetails : DocumentEntity
	{
		#region IsNull class
		private RateDetailsIsNull m_IsNull;
		public RateDetailsIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion IsNull class

		#region Constructor methods and InitialiseAttributes
		/// <summary>
		/// Lookups go by name, so each string here must equal the key used by its property and the
		/// constant in Attribute below. Model is the only string and the only entry with a nonzero
		/// width (50).
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "CorrosionProtection", 0, typeof(Currency) );
			base.AddAttributeInfo( "FixedPricePaintAndMaterials", 0, typeof(Currency) );
			base.AddAttributeInfo( "FixedSoundryParts", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate1", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate2", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate3", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate4", 0, typeof(Currency) );
			base.AddAttributeInfo( "LabourRate5", 0, typeof(Currency) );
			// The VAT, tax, discount, index and percentage figures are registered as double,
			// unlike the Currency amounts above.
			base.AddAttributeInfo( "LabourVATRate", 0, typeof(double) );
			base.AddAttributeInfo( "MaterialVATRate", 0, typeof(double) );
			base.AddAttributeInfo( "Model", 50, typeof(string) );
			base.AddAttributeInfo( "OverallDiscountPcnt", 0, typeof(double) );
			base.AddAttributeInfo( "PaintDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "PaintIndex", 0, typeof(double) );
			base.AddAttributeInfo( "PaintMatSplitPcnt", 0, typeof(double) );
			base.AddAttributeInfo( "PaintMatVATRate", 0, typeof(double) );
			base.AddAttributeInfo( "PaintRate", 0, typeof(Currency) );
			base.AddAttributeInfo( "PaintRate1", 0, typeof(Currency) );
			base.AddAttributeInfo( "PanMechLabourDiscount", 0, typeof(double) );
			base.AddAttributeInfo( "PartsDiscountPcnt", 0, typeof(double) );
			base.AddAttributeInfo( "PearlescentUpliftPcnt", 0, typeof(double) );
			base.AddAttributeInfo( "RateCategory", 0, typeof(RateCategoryEnum) );
			base.AddAttributeInfo( "SoundryPartsPcnt", 0, typeof(double) );
			base.AddAttributeInfo( "TaxRate1", 0, typeof(double) );
			base.AddAttributeInfo( "TaxRate2", 0, typeof(double) );
			// YearBegin and YearEnd are two independent int attributes; any relation between them
			// is left to callers.
			base.AddAttributeInfo( "YearBegin", 0, typeof(int) );
			base.AddAttributeInfo( "YearEnd", 0, typeof(int) );
		}

		public RateDetails()
		{
			InitialiseAttributes();
			// Created only after InitialiseAttributes so the helper is handed a collection already
			// holding all twenty-eight names.
			m_IsNull = new RateDetailsIsNull( base.Attributes );
		}
		#endregion Constructor methods

		#region Instance Properties
		/// <summary>
		/// The cast requires the stored object to be a Currency; a null or differently typed value
		/// either throws or yields null depending on whether Currency is a struct or a class, so
		/// test IsNull before reading.
		/// </summary>
		public Currency CorrosionProtection
		{
			get { return (Currency)base.Attributes["CorrosionProtection"].Value;}
			set { base.Attributes["CorrosionProtection"].Value =  value; }
		}
		public Currency FixedPricePaintAndMaterials
		{
			get { return (Currency)base.Attributes["FixedPricePaintAndMaterials"].Value;}
			set { base.Attributes["FixedPricePaintAndMaterials"].Value =  value; }
		}
		public Currency FixedSoundryParts
		{
			get { return (Currency)base.Attributes["FixedSoundryParts"].Value;}
			set { base.Attributes["FixedSoundryParts"].Value =  value; }
		}
		public Currency LabourRate
		{
			get { return (Currency)base.Attributes["LabourRate"].Value;}
			set { base.Attributes["LabourRate"].Value =  value; }
		}
		public Currency LabourRate1
		{
			get { return (Currency)base.Attributes["LabourRate1"].Value;}
			set { base.Attributes["LabourRate1"].Value =  value; }
		}
		public Currency LabourRate2
		{
			get { return (Currency)base.Attributes["LabourRate2"].Value;}
			set { base.Attributes["LabourRate2"].Value =  value; }
		}
		public Currency LabourRate3
		{
			get { return (Currency)base.Attributes["LabourRate3"].Value;}
			set { base.Attributes["LabourRate3"].Value =  value; }
		}
		public Currency LabourRate4
		{
			get { return (Currency)base.Attributes["LabourRate4"].Value;}
			set { base.Attributes["LabourRate4"].Value =  value; }
		}
		public Currency LabourRate5
		{
			get { return (Currency)base.Attributes["LabourRate5"].Value;}
			set { base.Attributes["LabourRate5"].Value =  value; }
		}
		/// <summary>
		/// The (double) cast is an unbox, so it succeeds only on a boxed double: a null value
		/// throws NullReferenceException and a boxed int or decimal throws InvalidCastException,
		/// even though the number would fit.
		/// </summary>
		public double LabourVATRate
		{
			get { return (double)base.Attributes["LabourVATRate"].Value;}
			set { base.Attributes["LabourVATRate"].Value =  value; }
		}
		public double MaterialVATRate
		{
			get { return (double)base.Attributes["MaterialVATRate"].Value;}
			set { base.Attributes["MaterialVATRate"].Value =  value; }
		}
		/// <summary>
		/// Uses as rather than a cast, so a null or non-string value comes back as null instead of
		/// throwing.
		/// </summary>
		public string Model
		{
			get { return base.Attributes["Model"].Value as string;}
			set { base.Attributes["Model"].Value =  value; }
		}
		public double OverallDiscountPcnt
		{
			get { return (double)base.Attributes["OverallDiscountPcnt"].Value;}
			set { base.Attributes["OverallDiscountPcnt"].Value =  value; }
		}
		public double PaintDiscount
		{
			get { return (double)base.Attributes["PaintDiscount"].Value;}
			set { base.Attributes["PaintDiscount"].Value =  value; }
		}
		public double PaintIndex
		{
			get { return (double)base.Attributes["PaintIndex"].Value;}
			set { base.Attributes["PaintIndex"].Value =  value; }
		}
		public double PaintMatSplitPcnt
		{
			get { return (double)base.Attributes["PaintMatSplitPcnt"].Value;}
			set { base.Attributes["PaintMatSplitPcnt"].Value =  value; }
		}
		public double PaintMatVATRate
		{
			get { return (double)base.Attributes["PaintMatVATRate"].Value;}
			set { base.Attributes["PaintMatVATRate"].Value =  value; }
		}
		public Currency PaintRate
		{
			get { return (Currency)base.Attributes["PaintRate"].Value;}
			set { base.Attributes["PaintRate"].Value =  value; }
		}
		public Currency PaintRate1
		{
			get { return (Currency)base.Attributes["PaintRate1"].Value;}
			set { base.Attributes["PaintRate1"].Value =  value; }
		}
		public double PanMechLabourDiscount
		{
			get { return (double)base.Attributes["PanMechLabourDiscount"].Value;}
			set { base.Attributes["PanMechLabourDiscount"].Value =  value; }
		}
		public double PartsDiscountPcnt
		{
			get { return (double)base.Attributes["PartsDiscountPcnt"].Value;}
			set { base.Attributes["PartsDiscountPcnt"].Value =  value; }
		}
		public double PearlescentUpliftPcnt
		{
			get { return (double)base.Attributes["PearlescentUpliftPcnt"].Value;}
			set { base.Attributes["PearlescentUpliftPcnt"].Value =  value; }
		}
		/// <summary>
		/// Unboxes to RateCategoryEnum, so a null stored value throws; check IsNull first.
		/// </summary>
		public RateCategoryEnum RateCategory
		{
			get { return (RateCategoryEnum)base.Attributes["RateCategory"].Value;}
			set { base.Attributes["RateCategory"].Value =  value; }
		}
		public double SoundryPartsPcnt
		{
			get { return (double)base.Attributes["SoundryPartsPcnt"].Value;}
			set { base.Attributes["SoundryPartsPcnt"].Value =  value; }
		}
		public double TaxRate1
		{
			get { return (double)base.Attributes["TaxRate1"].Value;}
			set { base.Attributes["TaxRate1"].Value =  value; }
		}
		public double TaxRate2
		{
			get { return (double)base.Attributes["TaxRate2"].Value;}
			set { base.Attributes["TaxRate2"].Value =  value; }
		}
		/// <summary>
		/// Unboxing to int means a null stored value throws NullReferenceException rather than
		/// returning 0.
		/// </summary>
		public int YearBegin
		{
			get { return (int)base.Attributes["YearBegin"].Value;}
			set { base.Attributes["YearBegin"].Value =  value; }
		}
		public int YearEnd
		{
			get { return (int)base.Attributes["YearEnd"].Value;}
			set { base.Attributes["YearEnd"].Value =  value; }
		}
		#endregion Instance Properties

		#region Association
		/// <summary>
		/// The getter casts whatever AsObject returns to MANUFACTURER_AX, so a different type
		/// throws InvalidCastException, while a null reference passes through as null.
		/// </summary>
		public MANUFACTURER_AX Manufacturer
		{
			get { return (MANUFACTURER_AX)base.Associated["Manufacturer"].AsObject; }
			// Writes through the list view of the association with Replace, while the getter reads
			// the single-object view AsObject.
			set { base.Associated["Manufacturer"].AsList.Replace( value ); } 
		}
		public RateDefinition RateDefinition
		{
			get { return (RateDefinition)base.Associated["RateDefinition"].AsObject; }
			set { base.Associated["RateDefinition"].AsList.Replace( value ); } 
		}
		#endregion Association

		#region Static Keys
		/// <summary>
		/// Holds only the associations that have properties here; RateBlockCodes has no key
		/// constant.
		/// </summary>
		public static class Association
		{
			public const string Manufacturer = "Manufacturer";
			public const string RateDefinition = "RateDefinition";
		}
		/// <summary>
		/// Each constant equals the name registered in InitialiseAttributes and used by its
		/// property, so renaming one without the others breaks lookups made with the constant.
		/// </summary>
		public static class Attribute
		{
			public const string CorrosionProtection = "CorrosionProtection";
			public const string FixedPricePaintAndMaterials = "FixedPricePaintAndMaterials";
			public const string FixedSoundryParts = "FixedSoundryParts";
			public const string LabourRate = "LabourRate";
			public const string LabourRate1 = "LabourRate1";
			public const string LabourRate2 = "LabourRate2";
			public const string LabourRate3 = "LabourRate3";
			public const string LabourRate4 = "LabourRate4";
			public const string LabourRate5 = "LabourRate5";
			public const string LabourVATRate = "LabourVATRate";
			public const string MaterialVATRate = "MaterialVATRate";
			public const string Model = "Model";
			public const string OverallDiscountPcnt = "OverallDiscountPcnt";
			public const string PaintDiscount = "PaintDiscount";
			public const string PaintIndex = "PaintIndex";
			public const string PaintMatSplitPcnt = "PaintMatSplitPcnt";
			public const string PaintMatVATRate = "PaintMatVATRate";
			public const string PaintRate = "PaintRate";
			public const string PaintRate1 = "PaintRate1";
			public const string PanMechLabourDiscount = "PanMechLabourDiscount";
			public const string PartsDiscountPcnt = "PartsDiscountPcnt";
			public const string PearlescentUpliftPcnt = "PearlescentUpliftPcnt";
			public const string RateCategory = "RateCategory";
			public const string SoundryPartsPcnt = "SoundryPartsPcnt";
			public const string TaxRate1 = "TaxRate1";
			public const string TaxRate2 = "TaxRate2";
			public const string YearBegin = "YearBegin";
			public const string YearEnd = "YearEnd";
		}
		#endregion Static Keys
	}
}
