/*
 * Defines a versioned document entity with thirty-one attributes covering prices, adjustments,
 * guide edition details, modifier texts and vehicle make and model. Each is stored under its own
 * name in the Attributes collection inherited from DocumentEntity. InitialiseAttributes registers
 * every entry, then the constructor builds the ValuationIsNull helper over that collection, and
 * each property is a typed view of one entry. Fourteen entries are Currency, nine string and five
 * int, with one each of DateTime, bool and ValuationGuideEnum. The nested Attribute class repeats
 * every registered key as a constant.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Versioned, persisted under its PersistenceInfo arguments, and associated with Vehicle
	/// through an Association whose other arguments are 1, AggregationType.None and false.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID", "VALUAT")]
	[Versioned()]
	[Association("Valuation", "Vehicle", 1, AggregationType.None, false)]
	public class Valuation : DocumentEntity
	{

		/// <summary>
		/// Built once in the constructor and exposed read-only through IsNull, and no other member
		/// in this class replaces it.
		/// </summary>
		private ValuationIsNull m_IsNull;
		public ValuationIsNull IsNull
		{
			get { return m_IsNull; }
		}
		/// <summary>
		/// Registers the entries in alphabetical order by name. Each property looks up exactly the
		/// name registered here, so renaming one means changing the registration, the property and
		/// the Attribute constant together.
		/// </summary>
		private void InitialiseAttributes()
		{
			// AdjustmentPercent is kept as a string with 10 as its second argument rather than as
			// a number, so any arithmetic on it has to parse it first.
			base.AddAttributeInfo("AdjustmentPercent",(int)(10),typeof(string));
			// Currency entries, like every non-string entry, get 0 as the second argument, while
			// the string entries here use 10, 25, 35 or 50.
			base.AddAttributeInfo("BasePrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("BottomPrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("ConditionAdjustment",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			// Edition month and year are two separate ints rather than one date, and
			// SpecialEditionDate further down is the only DateTime entry.
			base.AddAttributeInfo("EditionMonth",(int)(0),typeof(int));
			base.AddAttributeInfo("EditionYear",(int)(0),typeof(int));
			// FinalValuation is its own stored Currency entry, and nothing in this class derives
			// it from the price or adjustment entries.
			base.AddAttributeInfo("FinalValuation",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("GuideMileage",(int)(0),typeof(int));
			base.AddAttributeInfo("LowPrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("MandMCode",(int)(25),typeof(string));
			base.AddAttributeInfo("MarketValue",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("MidPrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("MileageAdjustment",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			// MinusOptionsAdjustment and OptionsAdjustment are separate Currency entries, and this
			// class sets no sign or relationship between them.
			base.AddAttributeInfo("MinusOptionsAdjustment",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("ModifiersCondition",(int)(35),typeof(string));
			base.AddAttributeInfo("ModifiersMileage",(int)(35),typeof(string));
			base.AddAttributeInfo("ModifiersYear",(int)(25),typeof(string));
			base.AddAttributeInfo("OptionsAdjustment",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("PageNumber",(int)(0),typeof(int));
			base.AddAttributeInfo("PlateAdjustment",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			// PriceSelected is an int, not a Currency, unlike the price entries around it.
			base.AddAttributeInfo("PriceSelected",(int)(0),typeof(int));
			base.AddAttributeInfo("Reference",(int)(35),typeof(string));
			base.AddAttributeInfo("RetailPrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("SalvageValue",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("SpecialEditionDate",(int)(0),typeof(System.DateTime));
			base.AddAttributeInfo("SpecialName",(int)(35),typeof(string));
			base.AddAttributeInfo("SpecialTelephone",(int)(0),typeof(bool));
			base.AddAttributeInfo("TopPrice",(int)(0),typeof(Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo("ValuationGuide",(int)(0),typeof(ValuationGuideEnum));
			base.AddAttributeInfo("VehicleMake",(int)(50),typeof(string));
			base.AddAttributeInfo("VehicleModel",(int)(35),typeof(string));
		}
		
		//Constructor
		public Valuation()
		{
			// Registration comes first, so the collection passed to ValuationIsNull already holds
			// all thirty-one entries when the helper is built.
			InitialiseAttributes();
			m_IsNull = new ValuationIsNull(base.Attributes);
		}


		public string AdjustmentPercent
		{
			// The as operator gives null when the entry is not a string, so a wrong-typed value
			// reads as null instead of throwing.
			get { return Attributes["AdjustmentPercent"].Value as string; }
			set { Attributes["AdjustmentPercent"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency BasePrice
		{
			// Direct cast to Currency, so an entry of another type, such as a boxed decimal,
			// throws InvalidCastException instead of converting.
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["BasePrice"].Value); }
			set { Attributes["BasePrice"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency BottomPrice
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["BottomPrice"].Value); }
			set { Attributes["BottomPrice"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency ConditionAdjustment
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["ConditionAdjustment"].Value); }
			set { Attributes["ConditionAdjustment"].Value = value; }
		}

		public int EditionMonth
		{
			get { return (int)(Attributes["EditionMonth"].Value); }
			// This setter passes any int through unchanged; setting EditionMonth to 13 stores 13,
			// and the getter returns 13.
			set { Attributes["EditionMonth"].Value = value; }
		}

		public int EditionYear
		{
			get { return (int)(Attributes["EditionYear"].Value); }
			set { Attributes["EditionYear"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency FinalValuation
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["FinalValuation"].Value); }
			set { Attributes["FinalValuation"].Value = value; }
		}

		public int GuideMileage
		{
			// Worked case: setting GuideMileage to 60000 boxes an int, and the getter unboxes it
			// back to 60000, but a boxed long 60000 in the same entry would throw
			// InvalidCastException.
			get { return (int)(Attributes["GuideMileage"].Value); }
			set { Attributes["GuideMileage"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency LowPrice
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["LowPrice"].Value); }
			set { Attributes["LowPrice"].Value = value; }
		}

		public string MandMCode
		{
			get { return Attributes["MandMCode"].Value as string; }
			set { Attributes["MandMCode"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MarketValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["MarketValue"].Value); }
			set { Attributes["MarketValue"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MidPrice
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["MidPrice"].Value); }
			set { Attributes["MidPrice"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MileageAdjustment
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["MileageAdjustment"].Value); }
			set { Attributes["MileageAdjustment"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MinusOptionsAdjustment
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["MinusOptionsAdjustment"].Value); }
			set { Attributes["MinusOptionsAdjustment"].Value = value; }
		}

		public string ModifiersCondition
		{
			get { return Attributes["ModifiersCondition"].Value as string; }
			set { Attributes["ModifiersCondition"].Value = value; }
		}

		public string ModifiersMileage
		{
			get { return Attributes["ModifiersMileage"].Value as string; }
			set { Attributes["ModifiersMileage"].Value = value; }
		}

		public string ModifiersYear
		{
			get { return Attributes["ModifiersYear"].Value as string; }
			set { Attributes["ModifiersYear"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency OptionsAdjustment
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["OptionsAdjustment"].Value); }
			set { Attributes["OptionsAdjustment"].Value = value; }
		}

		public int PageNumber
		{
			get { return (int)(Attributes["PageNumber"].Value); }
			set { Attributes["PageNumber"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PlateAdjustment
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["PlateAdjustment"].Value); }
			set { Attributes["PlateAdjustment"].Value = value; }
		}

		public int PriceSelected
		{
			get { return (int)(Attributes["PriceSelected"].Value); }
			set { Attributes["PriceSelected"].Value = value; }
		}

		public string Reference
		{
			get { return Attributes["Reference"].Value as string; }
			set { Attributes["Reference"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency RetailPrice
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["RetailPrice"].Value); }
			set { Attributes["RetailPrice"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency SalvageValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["SalvageValue"].Value); }
			set { Attributes["SalvageValue"].Value = value; }
		}

		public System.DateTime SpecialEditionDate
		{
			// Reading an entry that holds null throws NullReferenceException, because the DateTime
			// return type cannot represent a missing date.
			get { return (System.DateTime)(Attributes["SpecialEditionDate"].Value); }
			set { Attributes["SpecialEditionDate"].Value = value; }
		}

		public string SpecialName
		{
			get { return Attributes["SpecialName"].Value as string; }
			set { Attributes["SpecialName"].Value = value; }
		}

		public bool SpecialTelephone
		{
			// The same unboxing rule applies: only a boxed bool reads back, and null throws.
			get { return (bool)(Attributes["SpecialTelephone"].Value); }
			set { Attributes["SpecialTelephone"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TopPrice
		{
			get { return (Garvidor.Common.BaseEntities.Currency)(Attributes["TopPrice"].Value); }
			set { Attributes["TopPrice"].Value = value; }
		}

		public ValuationGuideEnum ValuationGuide
		{
			// The enum cast unboxes, so a boxed ValuationGuideEnum or a boxed value of its
			// underlying integral type reads back, while null throws.
			get { return (ValuationGuideEnum)(Attributes["ValuationGuide"].Value); }
			set { Attributes["ValuationGuide"].Value = value; }
		}

		public string VehicleMake
		{
			get { return Attributes["VehicleMake"].Value as string; }
			set { Attributes["VehicleMake"].Value = value; }
		}

		public string VehicleModel
		{
			get { return Attributes["VehicleModel"].Value as string; }
			set { Attributes["VehicleModel"].Value = value; }
		}

		/// <summary>
		/// Holds one constant for each of the thirty-one registered keys, each equal to the string
		/// its property passes to the Attributes indexer.
		/// </summary>
		public static class Attribute
		{
			public const string AdjustmentPercent = "AdjustmentPercent";
			public const string BasePrice = "BasePrice";
			public const string BottomPrice = "BottomPrice";
			public const string ConditionAdjustment = "ConditionAdjustment";
			public const string EditionMonth = "EditionMonth";
			public const string EditionYear = "EditionYear";
			public const string FinalValuation = "FinalValuation";
			public const string GuideMileage = "GuideMileage";
			public const string LowPrice = "LowPrice";
			public const string MandMCode = "MandMCode";
			public const string MarketValue = "MarketValue";
			public const string MidPrice = "MidPrice";
			public const string MileageAdjustment = "MileageAdjustment";
			public const string MinusOptionsAdjustment = "MinusOptionsAdjustment";
			public const string ModifiersCondition = "ModifiersCondition";
			public const string ModifiersMileage = "ModifiersMileage";
			public const string ModifiersYear = "ModifiersYear";
			public const string OptionsAdjustment = "OptionsAdjustment";
			public const string PageNumber = "PageNumber";
			public const string PlateAdjustment = "PlateAdjustment";
			public const string PriceSelected = "PriceSelected";
			public const string Reference = "Reference";
			public const string RetailPrice = "RetailPrice";
			public const string SalvageValue = "SalvageValue";
			public const string SpecialEditionDate = "SpecialEditionDate";
			public const string SpecialName = "SpecialName";
			public const string SpecialTelephone = "SpecialTelephone";
			public const string TopPrice = "TopPrice";
			public const string ValuationGuide = "ValuationGuide";
			public const string VehicleMake = "VehicleMake";
			public const string VehicleModel = "VehicleModel";
		}
	}
}
