/*
 * Holds an invoice model as a document entity whose values live in the inherited Attributes and
 * Associated collections rather than in fields. The constructor registers four named attributes,
 * then wraps the attribute collection in an InvoiceModelIsNull object. Each property reads or
 * writes its entry by a string key from the nested Attribute and Association classes, so those
 * keys must match the registered names.
 */
using System;
using System.Xml.Serialization;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	[PersistenceInfo( "OBID", "INVMDL", "INVOICE_NET" )]
	[Association( "InvoiceModel", "Invoice", 0, AggregationType.Composite, false  )]
	[Association( "User", "AeeBusRole", 1, AggregationType.Composite, true )]
	[Association( "Company", "AeeBusRole", 1, AggregationType.Composite, true )]
	public class InvoiceModel : DocumentEntity
	{
		#region Is Null properties

		private InvoiceModelIsNull m_IsNull;

		public InvoiceModelIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion //Is Null properties
		
		/// <summary>
		/// Registers each attribute's name and type with the base entity, keyed by the same strings
		/// as the Attribute constants.
		/// </summary>
		void InitialiseAttributes() 
		{
					 
			AddAttributeInfo( "Active", 0, typeof( System.Boolean ) );
						 
			AddAttributeInfo( "Code", 10, typeof( System.String ) );
						 
			AddAttributeInfo( "Description", 100, typeof( System.String ) );
						 
			AddAttributeInfo( "LastUpdatedDate", 0, typeof( DateTime ) );
		}

		public InvoiceModel() 
		{
			// Runs first so the IsNull wrapper is built over a collection that already holds the
			// four entries.
			InitialiseAttributes();
			m_IsNull = new InvoiceModelIsNull(Attributes);
		}
			
		public bool Active 
		{
			get 
				{
					// Unboxing throws if the stored value is null or not a bool.
					return (bool)Attributes[ Attribute.Active ].Value;
				}
			set 
				{
					Attributes[ Attribute.Active ].Value = value;
				}
		}

		public string Code 
		{
			get 
				{
					// The as cast yields null instead of throwing when the value is not a string.
					return Attributes[ Attribute.Code ].Value as string;
				}
			set 
				{
					Attributes[ Attribute.Code ].Value = value;
				}
		}

		public string Description 
		{
			get 
				{
					return Attributes[ Attribute.Description ].Value as string;
				}
			set 
				{
					Attributes[ Attribute.Description ].Value = value;
				}
		}

		public DateTime LastUpdatedDate 
		{
			get 
				{
					return (DateTime)Attributes[ Attribute.LastUpdatedDate ].Value;
				}
			set 
				{
					Attributes[ Attribute.LastUpdatedDate ].Value = value;
				}
		}

		public AeeBusRole User 
		{
			get 
				{
					// Casts the single associated object, while the setter replaces the list
					// contents.
					return (AeeBusRole)Associated[ Association.User ].AsObject;
				}
			set 
				{
					Associated[ Association.User ].AsList.Replace( value );
				}
		}

		public AeeBusRole Company 
		{
			get 
				{
					return (AeeBusRole)Associated[ Association.Company ].AsObject;
				}
			set 
				{
					Associated[ Association.Company ].AsList.Replace( value );
				}
		}

		#region Accessor definitions
		/// <summary>
		/// Keys match the names in the class-level Association attributes.
		/// </summary>
		public static class Association 
		{
			public const string User = "User";
				
			public const string Company = "Company";
		}

		public static class Attribute 
		{
			public const string Active = "Active";
				
			public const string Code = "Code";
				
			public const string Description = "Description";
				
			public const string LastUpdatedDate = "LastUpdatedDate";	
		}
		#endregion //Accessor definitions
	}
}
