/*
 * Gives an AttachmentType a custom name for one AeeBusRole, as a record mapped to ATYPEC. Both
 * links are composite with read-write properties. They read one object and write through the list
 * view of the same Associated entry. The name is the only plain field and goes through the
 * attribute collection.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATYPEC", "EDITORIAL" )]
	[AssociationAttribute( "Company", "AeeBusRole", 1, AggregationType.Composite, true)]
	[AssociationAttribute( "AttachmentType", "AttachmentType", 1, AggregationType.Composite, true)]
	public class AttachmentTypeCustom : DocumentEntity

	{
		private AttachmentTypeCustomIsNull m_IsNull;
		public AttachmentTypeCustomIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		
		#region Associationsion


		/// <summary>
		/// Gets or sets the Company value
		/// </summary>
		public AeeBusRole Company
		{
			// The link is keyed as Company but is typed as AeeBusRole, so the key and the type
			// name differ.
			get { return (AeeBusRole)this.Associated[ "Company" ].AsObject; }
			set { this.Associated[ "Company" ].AsList.Replace(value); }
		}


		/// <summary>
		/// Gets or sets the AttachmentType value
		/// </summary>
		public Garvidor.Enterprise.Entities.AttachmentType AttachmentType
		{
			get { return (Garvidor.Enterprise.Entities.AttachmentType)this.Associated[ "AttachmentType" ].AsObject; }
			// The setter replaces the list contents of the entry rather than assigning the object
			// directly.
			set { this.Associated[ "AttachmentType" ].AsList.Replace(value); }
		}

		#endregion Associationsion

		private void InitialiseAttributes()
		{
			// CustomName is registered with 255, the largest nonzero number among these records.
			this.AddAttributeInfo( "CustomName", 255, typeof(System.String));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public AttachmentTypeCustom() : base()
		{
			// Registration runs before the IsNull helper gets the collection.
			this.InitialiseAttributes();
			m_IsNull = new AttachmentTypeCustomIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the CustomName value
		/// </summary>
		public System.String CustomName
		{
			// Yields null when no string is stored.
			get { return this.Attributes[ "CustomName" ].Value as System.String; }
			set { this.Attributes[ "CustomName" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute and Association Name Constants

		public static class Association
		{
			public const string Company = "Company";
			public const string AttachmentType = "AttachmentType";
		}
		
		public static class Attribute 
		{
			public const string CustomName = "CustomName";
		}
		
		#endregion Attribute and Association Name Constants
		
	}

	
}
