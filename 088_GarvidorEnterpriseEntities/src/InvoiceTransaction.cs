/*
 * Describes an invoice transaction type as an active flag, a short code and a description, all
 * kept in the base attribute collection. The constructor registers the three attributes before
 * building the IsNull helper over them, and each property reads or writes the collection by its
 * key.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items Transaction
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INVTRS", "INVOICE_NET")]
	[AssociationAttribute("Transaction", "Invoice", 0, AggregationType.Aggregation, false)]
	public class InvoiceTransaction : DocumentEntity
	{
		#region Properties
		private InvoiceTransactionIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public InvoiceTransactionIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			// Active is the only value-type attribute here and so is registered with 0, while Code
			// gets 10 and Description 100.
			base.AddAttributeInfo(Attribute.Active, 0, typeof(Boolean));
			base.AddAttributeInfo(Attribute.Code, 10, typeof(String));
			base.AddAttributeInfo(Attribute.Description, 100, typeof(String));
		}

		/// <summary>
		/// Initialises a new instance of Invoice Transaction Class
		/// </summary>
		public InvoiceTransaction()
		{
			InitialiseAttributes();
			m_IsNull = new InvoiceTransactionIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string Active = "Active";
			public const string Code = "Code";
			public const string Description = "Description";
		}
		
		

		public bool Active
		{
			get
			{
				// This direct unboxing throws NullReferenceException if Active holds null, whereas
				// the Code and Description getters below return null; check IsNull before reading
				// Active on a record where it may be unset.
				return (bool)base.Attributes[Attribute.Active].Value;
			}
			set
			{
				base.Attributes[Attribute.Active].Value = value;
			}
		}

		public string Code
		{
			get
			{
				return base.Attributes[Attribute.Code].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Code].Value = value;
			}
		}

		public string Description
		{
			get
			{
				return base.Attributes[Attribute.Description].Value as string;
			}
			set
			{
				base.Attributes[Attribute.Description].Value = value;
			}
		}
		#endregion Public Attributes
	}
	#endregion Entity definition
}
