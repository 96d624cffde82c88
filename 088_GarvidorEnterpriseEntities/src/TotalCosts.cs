/*
 * Holds seventeen Double cost figures in the base class's name-keyed Attributes collection: gross
 * and net amounts, a parts discount, sundries, subtotals, a total and VAT. The class also declares
 * an ATCalculation association that is not exposed here. The constructor registers every figure
 * and then builds the IsNull helper over the filled collection. Each property only stores or
 * returns its own entry, and no figure is computed from another.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "ATVTCS"), 
		Association("TotalCosts", "ATCalculation", 1, AggregationType.None, false)
	]
	public class TotalCosts : DocumentEntity
	{
		private TotalCostsIsNull m_IsNull;
		public TotalCostsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// All seventeen entries are registered as Double with 0 as the second argument. Adding a
		/// figure needs a line here, a property and an Attribute constant with the same key.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("IndirectCosts", 0, typeof(Double));
			AddAttributeInfo("Labour", 0, typeof(Double));
			AddAttributeInfo("Miscellaneous", 0, typeof(Double));
			AddAttributeInfo("NetIndirect", 0, typeof(Double));
			AddAttributeInfo("NetLabour", 0, typeof(Double));
			AddAttributeInfo("NetMiscellaneous", 0, typeof(Double));
			AddAttributeInfo("NetPaintMaterials", 0, typeof(Double));
			AddAttributeInfo("NetParts", 0, typeof(Double));
			AddAttributeInfo("NetRepairCost", 0, typeof(Double));
			AddAttributeInfo("NetSubtotal", 0, typeof(Double));
			AddAttributeInfo("PaintMaterials", 0, typeof(Double));
			AddAttributeInfo("Parts", 0, typeof(Double));
			AddAttributeInfo("PartsDiscountAmt", 0, typeof(Double));
			AddAttributeInfo("Subtotal", 0, typeof(Double));
			AddAttributeInfo("SundriesAmount", 0, typeof(Double));
			AddAttributeInfo("Total", 0, typeof(Double));
			AddAttributeInfo("VAT", 0, typeof(Double));
		}

		/// <summary>
		/// The helper is built after registration, so it receives a collection that already holds
		/// every key.
		/// </summary>
		public TotalCosts()
		{
			InitialiseAttributes();
			m_IsNull = new TotalCostsIsNull(Attributes);
		}

		#region Public Properties

		public Double IndirectCosts
		{
			get
			{
				// Each Double getter unboxes directly. A null entry throws NullReferenceException,
				// and a boxed value of another numeric type throws InvalidCastException; for
				// example, a stored Int32 100 does not read back as 100.0.
				return ((Double)(Attributes["IndirectCosts"].Value));
			}
			set
			{
				// The setter boxes a Double, so values set through these properties read back with
				// no conversion or rounding.
				Attributes["IndirectCosts"].Value = value;
			}
		}

		public Double Labour
		{
			get
			{
				return ((Double)(Attributes["Labour"].Value));
			}
			set
			{
				Attributes["Labour"].Value = value;
			}
		}

		public Double Miscellaneous
		{
			get
			{
				return ((Double)(Attributes["Miscellaneous"].Value));
			}
			set
			{
				Attributes["Miscellaneous"].Value = value;
			}
		}

		public Double NetIndirect
		{
			get
			{
				return ((Double)(Attributes["NetIndirect"].Value));
			}
			set
			{
				Attributes["NetIndirect"].Value = value;
			}
		}

		public Double NetLabour
		{
			get
			{
				return ((Double)(Attributes["NetLabour"].Value));
			}
			set
			{
				Attributes["NetLabour"].Value = value;
			}
		}

		public Double NetMiscellaneous
		{
			get
			{
				return ((Double)(Attributes["NetMiscellaneous"].Value));
			}
			set
			{
				Attributes["NetMiscellaneous"].Value = value;
			}
		}

		public Double NetPaintMaterials
		{
			get
			{
				return ((Double)(Attributes["NetPaintMaterials"].Value));
			}
			set
			{
				Attributes["NetPaintMaterials"].Value = value;
			}
		}

		public Double NetParts
		{
			get
			{
				return ((Double)(Attributes["NetParts"].Value));
			}
			set
			{
				Attributes["NetParts"].Value = value;
			}
		}

		public Double NetRepairCost
		{
			get
			{
				return ((Double)(Attributes["NetRepairCost"].Value));
			}
			set
			{
				Attributes["NetRepairCost"].Value = value;
			}
		}

		public Double NetSubtotal
		{
			get
			{
				// Setting NetSubtotal or Subtotal does not touch Total or VAT; each figure is
				// written on its own.
				return ((Double)(Attributes["NetSubtotal"].Value));
			}
			set
			{
				Attributes["NetSubtotal"].Value = value;
			}
		}

		public Double PaintMaterials
		{
			get
			{
				return ((Double)(Attributes["PaintMaterials"].Value));
			}
			set
			{
				Attributes["PaintMaterials"].Value = value;
			}
		}

		public Double Parts
		{
			get
			{
				return ((Double)(Attributes["Parts"].Value));
			}
			set
			{
				Attributes["Parts"].Value = value;
			}
		}

		public Double PartsDiscountAmt
		{
			get
			{
				// PartsDiscountAmt is stored exactly as set; nothing here subtracts it from Parts
				// or NetParts.
				return ((Double)(Attributes["PartsDiscountAmt"].Value));
			}
			set
			{
				Attributes["PartsDiscountAmt"].Value = value;
			}
		}

		public Double Subtotal
		{
			get
			{
				return ((Double)(Attributes["Subtotal"].Value));
			}
			set
			{
				Attributes["Subtotal"].Value = value;
			}
		}

		public Double SundriesAmount
		{
			get
			{
				return ((Double)(Attributes["SundriesAmount"].Value));
			}
			set
			{
				Attributes["SundriesAmount"].Value = value;
			}
		}

		public Double Total
		{
			get
			{
				// Total returns the stored figure and is not summed from the other properties. It
				// can therefore differ from Subtotal plus VAT if those are written separately.
				return ((Double)(Attributes["Total"].Value));
			}
			set
			{
				Attributes["Total"].Value = value;
			}
		}

		public Double VAT
		{
			get
			{
				return ((Double)(Attributes["VAT"].Value));
			}
			set
			{
				// VAT is stored as given; no rate is applied in this class.
				Attributes["VAT"].Value = value;
			}
		}
		#endregion



		#region Public Constants

		#endregion

	
		#region Public Constants
		
		/// <summary>
		/// The keys here repeat the literals above and in InitialiseAttributes, so all three must
		/// change together.
		/// </summary>
		public static class Attribute
		{
			public const String IndirectCosts = "IndirectCosts";
			public const String Labour = "Labour";
			public const String Miscellaneous = "Miscellaneous";
			public const String NetIndirect = "NetIndirect";
			public const String NetLabour = "NetLabour";
			public const String NetMiscellaneous = "NetMiscellaneous";
			public const String NetPaintMaterials = "NetPaintMaterials";
			public const String NetParts = "NetParts";
			public const String NetRepairCost = "NetRepairCost";
			public const String NetSubtotal = "NetSubtotal";
			public const String PaintMaterials = "PaintMaterials";
			public const String Parts = "Parts";
			public const String PartsDiscountAmt = "PartsDiscountAmt";
			public const String Subtotal = "Subtotal";
			public const String SundriesAmount = "SundriesAmount";
			public const String Total = "Total";
			public const String VAT = "VAT";
		}
	
		#endregion

	}
}
