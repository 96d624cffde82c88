/*
 * Holds one invoicing configuration record. It keeps nine boolean switches, a day count and three
 * dates in the base entity's attribute collection, and links to InvoiceFieldMode,
 * InvoiceFieldAttribute and AeeBusRole records in its association collection. The constructor
 * registers every attribute with its type and only then wraps the collection in the IsNull helper,
 * so both steps have run before any property is used. Each property reads or writes by a string
 * key from the nested Attribute or Association class, so those keys, the registrations and the
 * association declarations on the class must all name the same things.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items InvoiceParameters
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INVPRM", "INVOICE_NET")]
	[AssociationAttribute("ModelField", "InvoiceFieldMode", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("SerieField", "InvoiceFieldMode", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("SubSerie", "InvoiceFieldAttribute", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("NFPNumber", "InvoiceFieldAttribute", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("Model", "InvoiceFieldAttribute", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("FiscalOperation", "InvoiceFieldAttribute", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("Serie", "InvoiceFieldAttribute", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("User", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class InvoiceParameters : DocumentEntity
	{
		#region Properties
		/// <summary>
		/// Assigned only in the constructor, so IsNull returns the same helper for the whole life
		/// of the entity and is never null once construction finishes.
		/// </summary>
		private InvoiceParametersIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public InvoiceParametersIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Registers each key with the CLR type its property casts to, and the second argument is 0
		/// throughout because none of these attributes is a string. The registered type and the
		/// cast must agree: CustomDays is registered as Int32 and read back with an (int) cast, and
		/// EndDate is registered as DateTime and read with a (DateTime) cast.
		/// </summary>
		void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.Active, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.AutomaticReceipt, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.CustomDays, 0, typeof(Int32));
			base.AddAttributeInfo(Attribute.EndDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.ExclusionNote, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.FullCompensation, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.LastUpdatedDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.MonthlyPeriod, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.ShowInvoiceReport, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.StartDate, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.UseToleranceMargin, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.ValidateRFC, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.ValidateTotals, 0, typeof(Boolean));
		}

		/// <summary>
		/// Initialises a new instance of Invoice Parameters Class
		/// </summary>
		public InvoiceParameters()
		{
			// Registration has to come first because the next line hands this.Attributes to the
			// IsNull helper, which should receive a collection that already holds all thirteen
			// entries.
			InitialiseAttributes();
			m_IsNull = new InvoiceParametersIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		/// <summary>
		/// Each constant is the key used both by AddAttributeInfo above and by the base.Attributes
		/// lookup in the matching property, so one constant ties a registration to its accessor;
		/// the values equal the property names.
		/// </summary>
		public static class Attribute
		{
			public const string Active = "Active";
			public const string AutomaticReceipt = "AutomaticReceipt";
			public const string CustomDays = "CustomDays";
			public const string EndDate = "EndDate";
			public const string ExclusionNote = "ExclusionNote";
			public const string FullCompensation = "FullCompensation";
			public const string LastUpdatedDate = "LastUpdatedDate";
			public const string MonthlyPeriod = "MonthlyPeriod";
			public const string ShowInvoiceReport = "ShowInvoiceReport";
			public const string StartDate = "StartDate";
			public const string UseToleranceMargin = "UseToleranceMargin";
			public const string ValidateRFC = "ValidateRFC";
			public const string ValidateTotals = "ValidateTotals";
		}
		
		

		public bool Active
		{
			get
			{
				// Unboxes the stored object with a direct cast, so if the Active attribute holds
				// null the getter throws NullReferenceException rather than returning false; check
				// IsNull first when the flag may never have been set. The other boolean getters in
				// this class behave the same way.
				return (bool)base.Attributes[Attribute.Active].Value;
			}
			set
			{
				base.Attributes[Attribute.Active].Value = value;
			}
		}

		public bool AutomaticReceipt
		{
			get
			{
				return (bool)base.Attributes[Attribute.AutomaticReceipt].Value;
			}
			set
			{
				base.Attributes[Attribute.AutomaticReceipt].Value = value;
			}
		}

		public int CustomDays
		{
			get
			{
				// CustomDays is stored as given with no range check, so zero or negative counts
				// pass through the setter unchanged.
				return (int)base.Attributes[Attribute.CustomDays].Value;
			}
			set
			{
				base.Attributes[Attribute.CustomDays].Value = value;
			}
		}

		public DateTime EndDate
		{
			get
			{
				// Nothing in this class relates EndDate to StartDate, so a record can hold an end
				// date earlier than its start date unless the code that fills it prevents that.
				// Like the other value-type getters, this cast throws if the stored value is null.
				return (DateTime)base.Attributes[Attribute.EndDate].Value;
			}
			set
			{
				base.Attributes[Attribute.EndDate].Value = value;
			}
		}

		public bool ExclusionNote
		{
			get
			{
				return (bool)base.Attributes[Attribute.ExclusionNote].Value;
			}
			set
			{
				base.Attributes[Attribute.ExclusionNote].Value = value;
			}
		}

		public bool FullCompensation
		{
			get
			{
				return (bool)base.Attributes[Attribute.FullCompensation].Value;
			}
			set
			{
				base.Attributes[Attribute.FullCompensation].Value = value;
			}
		}

		public DateTime LastUpdatedDate
		{
			get
			{
				return (DateTime)base.Attributes[Attribute.LastUpdatedDate].Value;
			}
			set
			{
				// The class never stamps LastUpdatedDate itself; it keeps whatever value a caller
				// last assigned through this setter.
				base.Attributes[Attribute.LastUpdatedDate].Value = value;
			}
		}

		public bool MonthlyPeriod
		{
			get
			{
				return (bool)base.Attributes[Attribute.MonthlyPeriod].Value;
			}
			set
			{
				base.Attributes[Attribute.MonthlyPeriod].Value = value;
			}
		}

		public bool ShowInvoiceReport
		{
			get
			{
				return (bool)base.Attributes[Attribute.ShowInvoiceReport].Value;
			}
			set
			{
				base.Attributes[Attribute.ShowInvoiceReport].Value = value;
			}
		}

		public DateTime StartDate
		{
			get
			{
				return (DateTime)base.Attributes[Attribute.StartDate].Value;
			}
			set
			{
				base.Attributes[Attribute.StartDate].Value = value;
			}
		}

		public bool UseToleranceMargin
		{
			get
			{
				return (bool)base.Attributes[Attribute.UseToleranceMargin].Value;
			}
			set
			{
				base.Attributes[Attribute.UseToleranceMargin].Value = value;
			}
		}

		public bool ValidateRFC
		{
			get
			{
				return (bool)base.Attributes[Attribute.ValidateRFC].Value;
			}
			set
			{
				base.Attributes[Attribute.ValidateRFC].Value = value;
			}
		}

		public bool ValidateTotals
		{
			get
			{
				return (bool)base.Attributes[Attribute.ValidateTotals].Value;
			}
			set
			{
				base.Attributes[Attribute.ValidateTotals].Value = value;
			}
		}
		#endregion Public Attributes

		#region Public Relationships
		/// <summary>
		/// Define associations to other entities
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// These strings repeat the names in the AssociationAttribute declarations at the top
			/// of the class, and the relationship properties below index Associated by them, so a
			/// renamed link must be changed in both places.
			/// </summary>
			public const string ModelField = "ModelField";
			public const string SerieField = "SerieField";
			public const string SubSerie = "SubSerie";
			public const string NFPNumber = "NFPNumber";
			public const string Model = "Model";
			public const string FiscalOperation = "FiscalOperation";
			public const string Serie = "Serie";
			public const string User = "User";
			public const string Company = "Company";
		}

		public InvoiceFieldMode ModelField
		{
			get
			{
				// Reads the association's AsObject view and casts it. A reference cast lets null
				// through, so an unset link yields null, while an object of another type throws
				// InvalidCastException. ModelField and SerieField are InvoiceFieldMode links,
				// whereas Model and Serie are InvoiceFieldAttribute links, so the similar names do
				// not share a type.
				return (InvoiceFieldMode)(this.Associated[Association.ModelField].AsObject);
			}
			set
			{
				// Writes through the AsList view and its Replace method, not through the AsObject
				// view the getter reads; every relationship setter in this class follows the same
				// pattern.
				this.Associated[Association.ModelField].AsList.Replace(value);
			}
		}

		public InvoiceFieldMode SerieField
		{
			get
			{
				return (InvoiceFieldMode)(this.Associated[Association.SerieField].AsObject);
			}
			set
			{
				this.Associated[Association.SerieField].AsList.Replace(value);
			}
		}

		public InvoiceFieldAttribute SubSerie
		{
			get
			{
				return (InvoiceFieldAttribute)(this.Associated[Association.SubSerie].AsObject);
			}
			set
			{
				this.Associated[Association.SubSerie].AsList.Replace(value);
			}
		}

		public InvoiceFieldAttribute NFPNumber
		{
			get
			{
				return (InvoiceFieldAttribute)(this.Associated[Association.NFPNumber].AsObject);
			}
			set
			{
				this.Associated[Association.NFPNumber].AsList.Replace(value);
			}
		}

		public InvoiceFieldAttribute Model
		{
			get
			{
				return (InvoiceFieldAttribute)(this.Associated[Association.Model].AsObject);
			}
			set
			{
				this.Associated[Association.Model].AsList.Replace(value);
			}
		}

		public InvoiceFieldAttribute FiscalOperation
		{
			get
			{
				return (InvoiceFieldAttribute)(this.Associated[Association.FiscalOperation].AsObject);
			}
			set
			{
				this.Associated[Association.FiscalOperation].AsList.Replace(value);
			}
		}

		public InvoiceFieldAttribute Serie
		{
			get
			{
				return (InvoiceFieldAttribute)(this.Associated[Association.Serie].AsObject);
			}
			set
			{
				this.Associated[Association.Serie].AsList.Replace(value);
			}
		}

		public AeeBusRole User
		{
			get
			{
				// User and Company both point at AeeBusRole records and are told apart only by
				// their association key.
				return (AeeBusRole)(this.Associated[Association.User].AsObject);
			}
			set
			{
				this.Associated[Association.User].AsList.Replace(value);
			}
		}

		public AeeBusRole Company
		{
			get
			{
				return (AeeBusRole)(this.Associated[Association.Company].AsObject);
			}
			set
			{
				this.Associated[Association.Company].AsList.Replace(value);
			}
		}
		#endregion Public Relationships
	}
	#endregion Entity definition
}
