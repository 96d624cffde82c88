/*
 * Stores an invoice protocol record made of a text code and a creation date, with a link to an
 * AeeBusRole user record. The constructor registers both attributes before building the IsNull
 * helper over the collection. The properties then read and write the attribute and association
 * collections by the keys in the nested classes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items InvoiceProtocol
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INVPRO", "INVOICE_NET")]
	[AssociationAttribute("InvoiceProtocol", "Invoice", 0, AggregationType.Aggregation, false)]
	[AssociationAttribute("User", "AeeBusRole", 1, AggregationType.Aggregation, true)]
	public class InvoiceProtocol : DocumentEntity
	{
		#region Properties
		private InvoiceProtocolIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public InvoiceProtocolIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			// Code is registered with a size of 60 and CreatedDate with 0, following the pattern
			// in these entities where only string attributes get a positive size.
			base.AddAttributeInfo(Attribute.Code, 60, typeof(String));
			base.AddAttributeInfo(Attribute.CreatedDate, 0, typeof(DateTime));
		}

		/// <summary>
		/// Initialises a new instance of Invoice Protocol Class
		/// </summary>
		public InvoiceProtocol()
		{
			InitialiseAttributes();
			m_IsNull = new InvoiceProtocolIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string Code = "Code";
			public const string CreatedDate = "CreatedDate";
		}
		
		

		public string Code
		{
			get
			{
				// The as-cast returns null both when Code is unset and when it holds something
				// other than a string, so this getter never throws on a missing code.
				return base.Attributes[Attribute.Code].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Code].Value = value;
			}
		}

		public DateTime CreatedDate
		{
			get
			{
				// Unlike Code, this direct unboxing throws NullReferenceException if CreatedDate
				// holds null, so check IsNull before reading it.
				return (DateTime)base.Attributes[Attribute.CreatedDate].Value;
			}
			set
			{
				base.Attributes[Attribute.CreatedDate].Value = value;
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
				// An unset user link comes back as null through the reference cast; a linked
				// object that is not an AeeBusRole throws InvalidCastException.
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
