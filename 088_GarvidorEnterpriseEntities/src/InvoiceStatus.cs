/*
 * Describes an invoice status as a short code and a longer description, both kept as strings in
 * the base attribute collection. The constructor registers the two attributes and only then builds
 * the IsNull helper over that collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Entity definition
	/// <summary>
	/// Simple entity for items InvoiceStatus
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "INVSTS", "INVOICE_NET")]
	[AssociationAttribute("InvoiceStatus", "Invoice", 0, AggregationType.Aggregation, false)]
	public class InvoiceStatus : DocumentEntity
	{
		#region Properties
		private InvoiceStatusIsNull m_IsNull;
		/// <summary>
		/// Using this object allows you to see if particular
		/// attributes are not initialised for this instance of
		/// the entity.
		/// </summary>
		public InvoiceStatusIsNull IsNull
		{
			get { return m_IsNull; }
		}
		#endregion Properties

		#region Constructors
		void InitialiseAttributes()
		{
			// Code is registered with a size of 10 and Description with 100, so the status code is
			// the narrower of the two texts.
			base.AddAttributeInfo(Attribute.Code, 10, typeof(String));
			base.AddAttributeInfo(Attribute.Description, 100, typeof(String));
		}

		/// <summary>
		/// Initialises a new instance of Invoice Status Class
		/// </summary>
		public InvoiceStatus()
		{
			InitialiseAttributes();
			m_IsNull = new InvoiceStatusIsNull(this.Attributes);
		}
		#endregion Constructors

		#region Public Attributes
		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
		}
		
		

		public string Code
		{
			get
			{
				// Both getters here use an as-cast, so an unset Code or Description reads as null
				// instead of throwing; callers comparing codes should allow for null.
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
