/*
 * Defines a persisted, versioned fee record whose values live in the inherited Attributes
 * collection rather than in fields. The constructor registers each attribute's name, size and
 * type, then builds the IsNull helper over that collection. Each typed property reads or writes
 * one entry by its string key. Two links, to a totals record and to a composite role, are reached
 * through the Associated collection, and a third link to Claim is declared only by attribute.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.ObjectLayer;

namespace Garvidor.Enterprise.Entities {

	/// <summary>
	/// The first argument of each Association attribute is the key the properties below pass to
	/// Associated, so renaming one of these strings without the matching property breaks the
	/// lookup.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ASSFEE")]
	[Versioned]
	[Association("AssessorFee", "Claim", 1, AggregationType.None, false)]
	[Association("AssessorFeeTotals", "AssessorFeeTotals", 1, AggregationType.None, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composite, true)]
	public class AssessorFee : DocumentEntity {
		/// <summary>
		/// Built once in the constructor over Attributes; the IsNull property only hands it out and
		/// has no setter.
		/// </summary>
		private AssessorFeeIsNull m_IsNull;

		/// <summary>
		/// Names only the two links that have properties below; the Claim link declared above has
		/// no constant here.
		/// </summary>
		public static class Association {
			public const string AssessorFeeTotals = "AssessorFeeTotals";
			public const string AeeBusRole = "AeeBusRole";
		}

		/// <summary>
		/// These constants repeat the keys used as string literals in InitialiseAttributes and in
		/// each property, so all three copies must be renamed together.
		/// </summary>
		public static class Attribute {
			public const string AccountCode = "AccountCode";
			public const string DiscountPcnt = "DiscountPcnt";
			public const string FeeNote = "FeeNote";
			public const string InvoiceDate = "InvoiceDate";
			public const string InvoiceNumber = "InvoiceNumber";
			public const string IsDriveIn = "IsDriveIn";
			public const string IsGlassAssessment = "IsGlassAssessment";
			public const string IsThirdParty = "IsThirdParty";
			public const string IsTotalLoss = "IsTotalLoss";
			public const string Mileage = "Mileage";
			public const string MileageRateAmt = "MileageRateAmt";
			public const string NumberOfPhotos = "NumberOfPhotos";
			public const string PhotoRateAmt = "PhotoRateAmt";
			public const string TaxRate = "TaxRate";
		}

		public AssessorFeeIsNull IsNull {
			get { return m_IsNull; }
		}

		/// <summary>
		/// Every accessor below indexes Attributes by a key registered here, so an entry added here
		/// needs a property using the identical string; only AccountCode and InvoiceNumber pass a
		/// size of 30, the rest pass 0.
		/// </summary>
		private void InitialiseAttributes() { 
			AddAttributeInfo("AccountCode", 30, typeof(System.String));
			AddAttributeInfo("DiscountPcnt", 0, typeof(System.Double));
			AddAttributeInfo("FeeNote", 0, typeof(System.String));
			AddAttributeInfo("InvoiceDate", 0, typeof(System.DateTime));
			AddAttributeInfo("InvoiceNumber", 30, typeof(System.String));
			AddAttributeInfo("IsDriveIn", 0, typeof(System.Boolean));
			AddAttributeInfo("IsGlassAssessment", 0, typeof(System.Boolean));
			AddAttributeInfo("IsThirdParty", 0, typeof(System.Boolean));
			AddAttributeInfo("IsTotalLoss", 0, typeof(System.Boolean));
			AddAttributeInfo("Mileage", 0, typeof(System.Int32));
			AddAttributeInfo("MileageRateAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("NumberOfPhotos", 0, typeof(System.Int32));
			AddAttributeInfo("PhotoRateAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TaxRate", 0, typeof(System.Double));
		}

		/// <summary>
		/// The IsNull helper is created only after all fourteen entries have been added to
		/// Attributes.
		/// </summary>
		public AssessorFee() {
			InitialiseAttributes();
			m_IsNull = new AssessorFeeIsNull(Attributes);
		}

		/// <summary>
		/// Reference-typed attributes use 'as', so a null or non-string stored value yields null
		/// instead of an exception.
		/// </summary>
		public string AccountCode { 
			get { return ((Attributes["AccountCode"].Value) as string); }
			set { Attributes["AccountCode"].Value = value; }
		}

		public double DiscountPcnt { 
			// Value-typed attributes are unboxed with a direct cast, which throws if the stored
			// value is null or not exactly a double; a boxed int left in DiscountPcnt, for
			// example, raises InvalidCastException.
			get { return ((double)(Attributes["DiscountPcnt"].Value)); }
			set { Attributes["DiscountPcnt"].Value = value; }
		}

		public string FeeNote { 
			get { return ((Attributes["FeeNote"].Value) as string); }
			set { Attributes["FeeNote"].Value = value; }
		}

		public System.DateTime InvoiceDate { 
			get { return ((System.DateTime)(Attributes["InvoiceDate"].Value)); }
			set { Attributes["InvoiceDate"].Value = value; }
		}

		public string InvoiceNumber { 
			get { return ((Attributes["InvoiceNumber"].Value) as string); }
			set { Attributes["InvoiceNumber"].Value = value; }
		}

		public bool IsDriveIn { 
			get { return ((bool)(Attributes["IsDriveIn"].Value)); }
			set { Attributes["IsDriveIn"].Value = value; }
		}

		public bool IsGlassAssessment { 
			get { return ((bool)(Attributes["IsGlassAssessment"].Value)); }
			set { Attributes["IsGlassAssessment"].Value = value; }
		}

		public bool IsThirdParty { 
			get { return ((bool)(Attributes["IsThirdParty"].Value)); }
			set { Attributes["IsThirdParty"].Value = value; }
		}

		public bool IsTotalLoss { 
			get { return ((bool)(Attributes["IsTotalLoss"].Value)); }
			set { Attributes["IsTotalLoss"].Value = value; }
		}

		/// <summary>
		/// The setter boxes an int, matching the getter's unboxing, but a boxed long placed in this
		/// entry by other code would make the getter throw.
		/// </summary>
		public int Mileage { 
			get { return ((int)(Attributes["Mileage"].Value)); }
			set { Attributes["Mileage"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MileageRateAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["MileageRateAmt"].Value)); }
			set { Attributes["MileageRateAmt"].Value = value; }
		}

		public int NumberOfPhotos { 
			get { return ((int)(Attributes["NumberOfPhotos"].Value)); }
			set { Attributes["NumberOfPhotos"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PhotoRateAmt { 
			get { return ((Garvidor.Common.BaseEntities.Currency)(Attributes["PhotoRateAmt"].Value)); }
			set { Attributes["PhotoRateAmt"].Value = value; }
		}

		public double TaxRate { 
			get { return ((double)(Attributes["TaxRate"].Value)); }
			set { Attributes["TaxRate"].Value = value; }
		}
		//association implementations
		public AssessorFeeTotals AssessorFeeTotals { 
			// Read-only: the entry is taken as a single object and cast, so another entity type
			// stored under this key throws InvalidCastException.
			get { return (AssessorFeeTotals)Associated["AssessorFeeTotals"].AsObject; }
		}

		public AeeBusRole AeeBusRole { 
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			// Writes go through the list view of the association and replace its contents with the
			// given role, while reads use the single-object view of the same entry.
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
	}
}
