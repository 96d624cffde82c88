/*
 * Defines a stored image attached to an invoice: a creation date, a file name and the content held
 * as a string. It also has single links to the owning Invoice and to an AeeBusRole under the role
 * User. Fields and links are looked up by string key in inherited collections. The constants in
 * the nested Association and Attribute classes must therefore match the names in
 * InitialiseAttributes and the class attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{ 
	#region Entity

	[PersistenceInfo("OBID", "INVIMG", "INVOICE_NET")]
	[AssociationAttribute("Invoice", "Invoice", 1, AggregationType.Composition, true)]
	[AssociationAttribute("User", "AeeBusRole", 1, AggregationType.Composition, true)]
	[System.Serializable()]
	public class InvoiceImage : DocumentEntity
	{
		#region Private Variables

		private InvoiceImageIsNull m_IsNull;

		#endregion

		#region Is Null Class Property

		/// <summary>
		/// Returns an instance of the Is Null class.
		/// </summary>
		public InvoiceImageIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion

		#region Initialise Attributes

		private void InitialiseAttributes()
		{
			// Fields
			this.AddAttributeInfo("CreatedDate", 0, typeof(System.DateTime));
			this.AddAttributeInfo("FileName", 80, typeof(string));
			// ImageContent is typed as string and passes length 0, unlike FileName, which passes
			// 80.
			this.AddAttributeInfo("ImageContent", 0, typeof(string));
		}

		#endregion

		#region Constructor

		public InvoiceImage() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new InvoiceImageIsNull(base.Attributes);
		}

		#endregion

		#region Attribute Fields

		public System.DateTime CreatedDate
		{
			// Unboxing cast throws NullReferenceException if the stored value is null and
			// InvalidCastException for any non-DateTime value.
			get { return (System.DateTime) base.Attributes["CreatedDate"].Value; }
			set { base.Attributes["CreatedDate"].Value = value; }
		}

		public string FileName
		{
			get { return base.Attributes["FileName"].Value as string; }
			set { base.Attributes["FileName"].Value = value; }
		}

		public string ImageContent
		{
			get { return base.Attributes["ImageContent"].Value as string; }
			set { base.Attributes["ImageContent"].Value = value; }
		}

		#endregion

		#region Associations

		public Invoice Invoice
		{
			get { return (Invoice)base.Associated["Invoice"].AsObject; }
			// Writes through AsList.Replace and reads through AsObject on the same Invoice entry;
			// User works the same way against the AeeBusRole link.
			set { base.Associated["Invoice"].AsList.Replace(value); }
		}

		public AeeBusRole User
		{
			get { return (AeeBusRole)base.Associated["User"].AsObject; }
			set { base.Associated["User"].AsList.Replace(value); }
		}

		public static class Association
		{
			public const string Invoice = "Invoice";
			public const string User = "User";
		}

		public static class Attribute
		{
			public const string CreatedDate = "CreatedDate";
			public const string FileName = "FileName";
			public const string ImageContent = "ImageContent";
		}

		#endregion
	}

	#endregion
}
