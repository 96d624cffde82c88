/*
 * Holds the monetary breakdown tied to an assessor fee as thirteen Currency attributes, each
 * registered by name and type in the constructor and read or written through a property keyed by
 * the same string. Nothing here computes one amount from another: subtotal, tax, expense and total
 * figures are stored exactly as set, so any relation between them has to be kept by the code that
 * fills this record. The only link declared points back to AssessorFee, and this class exposes no
 * property for it.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.ObjectLayer;

namespace Garvidor.Enterprise.Entities {

	/// <summary>
	/// The association name matches the one AssessorFee declares toward this type, with the two
	/// sides passing opposite values for the final flag.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "FEETOT")]
	[Versioned]
	[Association("AssessorFeeTotals", "AssessorFee", 1, AggregationType.None, false)]
	public class AssessorFeeTotals : DocumentEntity {
		/// <summary>
		/// Created in the constructor over the filled Attributes collection and exposed read-only
		/// through IsNull.
		/// </summary>
		private AssessorFeeTotalsIsNull m_IsNull;

		/// <summary>
		/// These constants must stay identical to the literals in InitialiseAttributes and in the
		/// property indexers; there is no Association class because no link is reachable by a
		/// property here.
		/// </summary>
		public static class Attribute {
			public const string GarvidorUseAmt = "GarvidorUseAmt";
			public const string DiscountAmt = "DiscountAmt";
			public const string FeeSubtotalAmt = "FeeSubtotalAmt";
			public const string FeeTotalAmt = "FeeTotalAmt";
			public const string HotelExpensesAmt = "HotelExpensesAmt";
			public const string MileageTotalAmt = "MileageTotalAmt";
			public const string OtherExpensesAmt = "OtherExpensesAmt";
			public const string PhotoTotalAmt = "PhotoTotalAmt";
			public const string TaxAmt = "TaxAmt";
			public const string TollChargeAmt = "TollChargeAmt";
			public const string TotalExpensesAmt = "TotalExpensesAmt";
			public const string TPInspectionAmt = "TPInspectionAmt";
			public const string WagesAmt = "WagesAmt";
		}

		public AssessorFeeTotalsIsNull IsNull {
			get { return m_IsNull; }
		}

		/// <summary>
		/// All thirteen entries pass size 0 and the Currency type, so every property below casts to
		/// Currency, and storing another non-null type under any of these keys makes the matching
		/// getter throw.
		/// </summary>
		private void InitialiseAttributes() { 
			AddAttributeInfo("GarvidorUseAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("DiscountAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("FeeSubtotalAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("FeeTotalAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("HotelExpensesAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("MileageTotalAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("OtherExpensesAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("PhotoTotalAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TaxAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TollChargeAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalExpensesAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TPInspectionAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("WagesAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
		}

		/// <summary>
		/// Registration comes before the IsNull helper is created, so it is handed the collection
		/// with every amount already present.
		/// </summary>
		public AssessorFeeTotals() {
			InitialiseAttributes();
			m_IsNull = new AssessorFeeTotalsIsNull(Attributes);
		}

		public Garvidor.Common.BaseEntities.Currency GarvidorUseAmt { 
			// The getter casts rather than using 'as', so a stored value of another type fails
			// with InvalidCastException instead of coming back null.
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["GarvidorUseAmt"].Value)); }
			set { Attributes["GarvidorUseAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency DiscountAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["DiscountAmt"].Value)); }
			set { Attributes["DiscountAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency FeeSubtotalAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["FeeSubtotalAmt"].Value)); }
			set { Attributes["FeeSubtotalAmt"].Value = value; }
		}

		/// <summary>
		/// Stored independently of FeeSubtotalAmt, TaxAmt and DiscountAmt; assigning any of those
		/// leaves this value unchanged.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency FeeTotalAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["FeeTotalAmt"].Value)); }
			set { Attributes["FeeTotalAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency HotelExpensesAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["HotelExpensesAmt"].Value)); }
			set { Attributes["HotelExpensesAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MileageTotalAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["MileageTotalAmt"].Value)); }
			set { Attributes["MileageTotalAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency OtherExpensesAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["OtherExpensesAmt"].Value)); }
			set { Attributes["OtherExpensesAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PhotoTotalAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["PhotoTotalAmt"].Value)); }
			set { Attributes["PhotoTotalAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TaxAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["TaxAmt"].Value)); }
			set { Attributes["TaxAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TollChargeAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["TollChargeAmt"].Value)); }
			set { Attributes["TollChargeAmt"].Value = value; }
		}

		/// <summary>
		/// Not summed here from HotelExpensesAmt, TollChargeAmt or OtherExpensesAmt; whatever is
		/// assigned is kept as is.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalExpensesAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["TotalExpensesAmt"].Value)); }
			set { Attributes["TotalExpensesAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TPInspectionAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["TPInspectionAmt"].Value)); }
			set { Attributes["TPInspectionAmt"].Value = value; }
		}

		/// <summary>
		/// Adding a further amount takes a constant, an AddAttributeInfo call and a property that
		/// all use the same key.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency WagesAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["WagesAmt"].Value)); }
			set { Attributes["WagesAmt"].Value = value; }
		}
	}
}
