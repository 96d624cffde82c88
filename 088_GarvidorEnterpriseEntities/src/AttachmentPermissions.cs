/*
 * Holds a Permitted flag for one pairing of MimeType and AttachmentType, with a back-link to
 * WorkProvider, as a record mapped to ATTACP. The two composite links have read-write properties
 * in the Associated collection. The flag lives in the attribute collection. Each link property
 * reads the entry as one object and writes it through its list view, so both views refer to the
 * same association entry.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATTACP", "DSL_NET" )]
	[AssociationAttribute( "MimeType", "MimeType", 1, AggregationType.Composite, true)]
	[AssociationAttribute( "AttachmentPermissions", "WorkProvider", 1, AggregationType.None, false)]
	[AssociationAttribute( "AttachmentType", "AttachmentType", 1, AggregationType.Composite, true)]
	public class AttachmentPermissions : DocumentEntity

	{
		private AttachmentPermissionsIsNull m_IsNull;
		public AttachmentPermissionsIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		
		#region Associationsion


		/// <summary>
		/// Gets or sets the MimeType value
		/// </summary>
		public Garvidor.Enterprise.Entities.MimeType MimeType
		{
			// The getter casts the entry's single-object view, while the setter below replaces the
			// contents of the list view of the same entry.
			get { return (Garvidor.Enterprise.Entities.MimeType)this.Associated[ "MimeType" ].AsObject; }
			set { this.Associated[ "MimeType" ].AsList.Replace(value); }
		}


		/// <summary>
		/// Gets or sets the AttachmentType value
		/// </summary>
		public Garvidor.Enterprise.Entities.AttachmentType AttachmentType
		{
			get { return (Garvidor.Enterprise.Entities.AttachmentType)this.Associated[ "AttachmentType" ].AsObject; }
			set { this.Associated[ "AttachmentType" ].AsList.Replace(value); }
		}

		#endregion Associationsion

		private void InitialiseAttributes()
		{
			// Permitted is the only plain field; the pairing it applies to is held in the links
			// above, not in attributes.
			this.AddAttributeInfo( "Permitted", 0, typeof(System.Boolean));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public AttachmentPermissions() : base()
		{
			// Fields are registered before the IsNull helper wraps the collection.
			this.InitialiseAttributes();
			m_IsNull = new AttachmentPermissionsIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the Permitted value
		/// </summary>
		public System.Boolean Permitted
		{
			// The value is unboxed directly, so the entry must hold a boxed Boolean.
			get { return (System.Boolean)this.Attributes[ "Permitted" ].Value; }
			set { this.Attributes[ "Permitted" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute and Association Name Constants

		/// <summary>
		/// These strings key the Associated collection, just as the Attribute names key the
		/// attribute collection.
		/// </summary>
		public static class Association
		{
			public const string MimeType = "MimeType";
			public const string AttachmentType = "AttachmentType";
		}
		
		public static class Attribute 
		{
			public const string Permitted = "Permitted";
		}
		
		#endregion Attribute and Association Name Constants
		
	}

	
}
