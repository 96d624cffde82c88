/*
 * Defines a stored audit entry for an invoice: its creation date, a series string, notes of up to
 * 100 characters and an invoice total. The entry links to the Invoice it concerns, the
 * InvoiceAction performed and an AeeBusRole under the role User. The Invoice and InvoiceAction
 * links mirror the 0, false declarations that Invoice and InvoiceAction make under those role
 * names. Fields are registered in the constructor before the IsNull helper is built over the same
 * collection, and every property reads and writes by that string key.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	[PersistenceInfo("OBID", "INCLOG", "INVOICE_NET")]
	[AssociationAttribute("Invoice", "Invoice", 1, AggregationType.Composition, true)]
	[AssociationAttribute("InvoiceAction", "InvoiceAction", 1, AggregationType.Composition, true)]
	[AssociationAttribute("User", "AeeBusRole", 1, AggregationType.Composition, true)]
	[System.Serializable()]
	public class InvoiceLog : DocumentEntity
	{
		#region Private Variables

		private InvoiceLogIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceLogIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime));
			// InvoiceSerie is stored here as its own 80-character string, the same length as
			// Invoice.InvSerie, rather than read through the Invoice link.
			this.AddAttributeInfo("InvoiceSerie", 80, typeof(string));
			this.AddAttributeInfo("Notes", 100, typeof(string));
			this.AddAttributeInfo("TotalInvoice", 0, typeof(Garvidor.Common.BaseEntities.Currency));
		}

		#endregion

		#region Constructor

		public InvoiceLog() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new InvoiceLogIsNull(base.Attributes);
		}

		#endregion

		#region Attribute Fields

		public System.DateTime CreatedDate
		{
			// Direct unboxing cast throws if the stored value is null or not a DateTime;
			// TotalInvoice casts to Currency and throws InvalidCastException on any other type.
			get { return (System.DateTime) base.Attributes["CreatedDate"].Value; }
			set { base.Attributes["CreatedDate"].Value = value; }
		}

		public string InvoiceSerie
		{
			get { return base.Attributes["InvoiceSerie"].Value as string; }
			set { base.Attributes["InvoiceSerie"].Value = value; }
		}

		public string Notes
		{
			get { return base.Attributes["Notes"].Value as string; }
			set { base.Attributes["Notes"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalInvoice
		{
			get { return (Garvidor.Common.BaseEntities.Currency) base.Attributes["TotalInvoice"].Value; }
			set { base.Attributes["TotalInvoice"].Value = value; }
		}

		#endregion

		#region Associations

		public Invoice Invoice
		{
			get { return (Invoice)base.Associated["Invoice"].AsObject; }
			set { base.Associated["Invoice"].AsList.Replace(value); }
		}

		public InvoiceAction InvoiceAction
		{
			get { return (InvoiceAction)base.Associated["InvoiceAction"].AsObject; }
			// Reads AsObject and writes with AsList.Replace on the InvoiceAction entry; the key
			// must match both the role in the class attribute and the Association constant.
			set { base.Associated["InvoiceAction"].AsList.Replace(value); }
		}

		public AeeBusRole User
		{
			get { return (AeeBusRole)base.Associated["User"].AsObject; }
			set { base.Associated["User"].AsList.Replace(value); }
		}

		public static class Association
		{
			public const string Invoice = "Invoice";
			public const string InvoiceAction = "InvoiceAction";
			public const string User = "User";
		}

		public static class Attribute
		{
			public const string CreatedDate = "CreatedDate";
			public const string InvoiceSerie = "InvoiceSerie";
			public const string Notes = "Notes";
			public const string TotalInvoice = "TotalInvoice";
		}

		#endregion
	}

	#endregion
}
