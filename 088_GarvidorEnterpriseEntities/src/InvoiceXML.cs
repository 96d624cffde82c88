/*
 * Keeps the XML of an invoice as a single string, together with its creation date and a link to an
 * AeeBusRole user record. The constructor registers both attributes before handing the collection
 * to the IsNull helper. The properties then read and write the attribute and association
 * collections by key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	#region Entity definition
	/// <summary>
	/// Simple entity for items InvoiceXML
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INVXML", "INVOICE_NET")]
	[AssociationAttribute("InvoiceXML", "Invoice", 0, AggregationType.Aggregation, false)]
	[AssociationAttribute("User", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class InvoiceXML : DocumentEntity
	{
		#region Properties
		private InvoiceXMLIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public InvoiceXMLIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.CreatedDate, 0, typeof(DateTime));
			// FileContent is registered with size 0, unlike the sized string codes in the other
			// invoice entities. It is declared as string, which is the same System.String type as
			// the String used elsewhere, so the whole document text lives in this one attribute.
			base.AddAttributeInfo(Attribute.FileContent, 0, typeof(string));
		}

		/// <summary>
		/// Initialises a new instance of Invoice XML Class
		/// </summary>
		public InvoiceXML()
		{
			InitialiseAttributes();
			m_IsNull = new InvoiceXMLIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string CreatedDate = "CreatedDate";
			public const string FileContent = "FileContent";
		}

		public DateTime CreatedDate
		{
			get
			{
				return (DateTime)base.Attributes[Attribute.CreatedDate].Value;
			}
			set
			{
				base.Attributes[Attribute.CreatedDate].Value = value;
			}
		}

		public string FileContent
		{
			get
			{
				// Returns null when no content has been stored, because the as-cast does not
				// throw.
				return base.Attributes[Attribute.FileContent].Value as string;
			}
			set
			{
				base.Attributes[Attribute.FileContent].Value = value;
			}
		}
		#endregion Public Attributes

		#region Public Relationships
		/// <summary>
		/// Define associations to other entities
		/// </summary>
		public static class Association
		{
			public const string User = "User";
		}

		public AeeBusRole User
		{
			get
			{
				// An unset user link reads as null through the reference cast, and the setter
				// writes through the AsList view with Replace.
				return (AeeBusRole)(this.Associated[Association.User].AsObject);
			}
			set
			{
				this.Associated[Association.User].AsList.Replace(value);
			}
		}
		#endregion Public Relationships
	}
	#endregion Entity definition
}
