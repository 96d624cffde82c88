/*
 * Defines the stored invoice record: twelve typed fields and eight single-object links to related
 * records, all held in the attribute and association collections inherited from DocumentEntity.
 * The constructor registers the fields first and then builds the IsNull helper over that same
 * collection. After that, every property reads and writes by string key. The nested Association
 * and Attribute classes hold those keys as constants for callers. Each key must match the name
 * used in InitialiseAttributes, the class attributes and the property bodies, because a mismatch
 * only shows up at run time.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	/// <summary>
	/// The eight links with multiplicity 1 each back a property below. The two with 0 and false,
	/// both under the role name Invoice, have no property or constant here and match the Invoice
	/// link that InvoiceLog and InvoiceImage declare back to this entity.
	/// </summary>
	[PersistenceInfo("OBID", "INVOIC", "INVOICE_NET")]
	[AssociationAttribute("Transaction", "InvoiceTransaction", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceStatus", "InvoiceStatus", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceSerie", "InvoiceSerie", 1, AggregationType.Composition, true)]
	[AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.Composition, true)]
	[AssociationAttribute("ExclusionNote", "ExclusionNote", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceProtocol", "InvoiceProtocol", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceXML", "InvoiceXML", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceModel", "InvoiceModel", 1, AggregationType.Composition, true)]
	[AssociationAttribute("Invoice", "InvoiceLog", 0, AggregationType.Composition, false)]
	[AssociationAttribute("Invoice", "InvoiceImage", 0, AggregationType.Composition, false)]
	[System.Serializable()]
	public class Invoice : DocumentEntity
	{
		#region Private Variables

		/// <summary>
		/// Built once in the constructor and never replaced, so the IsNull getter always returns
		/// the same instance.
		/// </summary>
		private InvoiceIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		/// <summary>
		/// Registers each stored field by name, length and type; these names are the keys every
		/// getter and setter uses, and only the string fields pass a nonzero length.
		/// </summary>
		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("Assessment_Fk", 0, typeof(System.Guid));
			this.AddAttributeInfo("FiscalOperation", 50, typeof(string));
			this.AddAttributeInfo("HasImage", 0, typeof(bool));
			this.AddAttributeInfo("InvModel", 80, typeof(string));
			this.AddAttributeInfo("InvoiceNumber", 100, typeof(string));
			this.AddAttributeInfo("InvSerie", 80, typeof(string));
			this.AddAttributeInfo("IssueDate", 0, typeof(System.DateTime));
			this.AddAttributeInfo("Locked", 0, typeof(bool));
			this.AddAttributeInfo("SNFPNumber", 80, typeof(string));
			this.AddAttributeInfo("SubSerie", 80, typeof(string));
			this.AddAttributeInfo("TotalPartsAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			this.AddAttributeInfo("TotalServicesAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
		}

		#endregion

		#region Constructor

		public Invoice() : base()
		{
			// Must run before the IsNull helper is built, because that helper is handed
			// base.Attributes and the declared fields must already be in it.
			this.InitialiseAttributes();
			m_IsNull = new InvoiceIsNull(base.Attributes);
		}

		#endregion

		#region Attribute Fields

		public System.Guid Assessment_Fk
		{
			// Unboxing cast: if Value is null this throws NullReferenceException, and if it holds
			// a type other than Guid it throws InvalidCastException; HasImage, IssueDate and
			// Locked read the same way.
			get { return (System.Guid) base.Attributes["Assessment_Fk"].Value; }
			set { base.Attributes["Assessment_Fk"].Value = value; }
		}

		public string FiscalOperation
		{
			// The as cast gives null instead of throwing when Value is null or not a string; every
			// string field here reads this way.
			get { return base.Attributes["FiscalOperation"].Value as string; }
			set { base.Attributes["FiscalOperation"].Value = value; }
		}

		public bool HasImage
		{
			get { return (bool) base.Attributes["HasImage"].Value; }
			set { base.Attributes["HasImage"].Value = value; }
		}

		public string InvModel
		{
			get { return base.Attributes["InvModel"].Value as string; }
			set { base.Attributes["InvModel"].Value = value; }
		}

		public string InvoiceNumber
		{
			get { return base.Attributes["InvoiceNumber"].Value as string; }
			set { base.Attributes["InvoiceNumber"].Value = value; }
		}

		public string InvSerie
		{
			get { return base.Attributes["InvSerie"].Value as string; }
			set { base.Attributes["InvSerie"].Value = value; }
		}

		public System.DateTime IssueDate
		{
			get { return (System.DateTime) base.Attributes["IssueDate"].Value; }
			set { base.Attributes["IssueDate"].Value = value; }
		}

		public bool Locked
		{
			get { return (bool) base.Attributes["Locked"].Value; }
			set { base.Attributes["Locked"].Value = value; }
		}

		public string SNFPNumber
		{
			get { return base.Attributes["SNFPNumber"].Value as string; }
			set { base.Attributes["SNFPNumber"].Value = value; }
		}

		public string SubSerie
		{
			get { return base.Attributes["SubSerie"].Value as string; }
			set { base.Attributes["SubSerie"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalPartsAmt
		{
			// Direct cast to Currency throws InvalidCastException if Value holds another type;
			// TotalServicesAmt reads the same way.
			get { return (Garvidor.Common.BaseEntities.Currency) base.Attributes["TotalPartsAmt"].Value; }
			set { base.Attributes["TotalPartsAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalServicesAmt
		{
			get { return (Garvidor.Common.BaseEntities.Currency) base.Attributes["TotalServicesAmt"].Value; }
			set { base.Attributes["TotalServicesAmt"].Value = value; }
		}

		#endregion

		#region Associations

		public InvoiceTransaction Transaction
		{
			get { return (InvoiceTransaction)base.Associated["Transaction"].AsObject; }
			// The setter replaces the association's list while the getter reads AsObject from the
			// same keyed entry; every link property below follows this pattern.
			set { base.Associated["Transaction"].AsList.Replace(value); }
		}

		public InvoiceStatus InvoiceStatus
		{
			get { return (InvoiceStatus)base.Associated["InvoiceStatus"].AsObject; }
			set { base.Associated["InvoiceStatus"].AsList.Replace(value); }
		}

		public InvoiceSerie InvoiceSerie
		{
			get { return (InvoiceSerie)base.Associated["InvoiceSerie"].AsObject; }
			set { base.Associated["InvoiceSerie"].AsList.Replace(value); }
		}

		public AeeBusRole Company
		{
			get { return (AeeBusRole)base.Associated["Company"].AsObject; }
			set { base.Associated["Company"].AsList.Replace(value); }
		}

		public ExclusionNote ExclusionNote
		{
			get { return (ExclusionNote)base.Associated["ExclusionNote"].AsObject; }
			set { base.Associated["ExclusionNote"].AsList.Replace(value); }
		}

		public InvoiceProtocol InvoiceProtocol
		{
			get { return (InvoiceProtocol)base.Associated["InvoiceProtocol"].AsObject; }
			set { base.Associated["InvoiceProtocol"].AsList.Replace(value); }
		}

		public InvoiceXML InvoiceXML
		{
			get { return (InvoiceXML)base.Associated["InvoiceXML"].AsObject; }
			set { base.Associated["InvoiceXML"].AsList.Replace(value); }
		}

		public InvoiceModel InvoiceModel
		{
			get { return (InvoiceModel)base.Associated["InvoiceModel"].AsObject; }
			set { base.Associated["InvoiceModel"].AsList.Replace(value); }
		}

		/// <summary>
		/// Keys for the association entries; each must equal a role name in the class attributes.
		/// </summary>
		public static class Association
		{
			public const string Transaction = "Transaction";
			public const string InvoiceStatus = "InvoiceStatus";
			public const string InvoiceSerie = "InvoiceSerie";
			public const string Company = "Company";
			public const string ExclusionNote = "ExclusionNote";
			public const string InvoiceProtocol = "InvoiceProtocol";
			public const string InvoiceXML = "InvoiceXML";
			public const string InvoiceModel = "InvoiceModel";
		}

		/// <summary>
		/// Keys for the registered fields; each must equal the exact name passed to
		/// AddAttributeInfo, since lookups are by that string.
		/// </summary>
		public static class Attribute
		{
			public const string Assessment_Fk = "Assessment_Fk";
			public const string FiscalOperation = "FiscalOperation";
			public const string HasImage = "HasImage";
			public const string InvModel = "InvModel";
			public const string InvoiceNumber = "InvoiceNumber";
			public const string InvSerie = "InvSerie";
			public const string IssueDate = "IssueDate";
			public const string Locked = "Locked";
			public const string SNFPNumber = "SNFPNumber";
			public const string SubSerie = "SubSerie";
			public const string TotalPartsAmt = "TotalPartsAmt";
			public const string TotalServicesAmt = "TotalServicesAmt";
		}

		#endregion
	}

	#endregion
}
