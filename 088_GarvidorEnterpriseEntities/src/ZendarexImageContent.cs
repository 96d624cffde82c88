/*
 * Stores one image's bytes and creation time for an ZendarexImageHeader, as a record mapped to AIMCON.
 * The constructor registers both fields and then builds the IsNull helper over the collection.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "AIMCON" )]
	[AssociationAttribute( "ZendarexImageContent", "ZendarexImageHeader", 1, AggregationType.None, false)]
	public class ZendarexImageContent : DocumentEntity

	{
		private ZendarexImageContentIsNull m_IsNull;
		public ZendarexImageContentIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "CreatedDate", 0, typeof(System.DateTime));
			// The byte array is registered with 0; no size is given for it here.
			this.AddAttributeInfo( "Image", 0, typeof(System.Byte[]));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ZendarexImageContent() : base()
		{
			// Registration must precede the IsNull helper.
			this.InitialiseAttributes();
			m_IsNull = new ZendarexImageContentIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the CreatedDate value
		/// </summary>
		public System.DateTime CreatedDate
		{
			// The date is unboxed directly, so the entry must hold a DateTime.
			get { return (System.DateTime)this.Attributes[ "CreatedDate" ].Value; }
			set { this.Attributes[ "CreatedDate" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Image value
		/// </summary>
		public System.Byte[] Image
		{
			// Returns null when no byte array is stored, rather than throwing.
			get { return this.Attributes[ "Image" ].Value as System.Byte[]; }
			set { this.Attributes[ "Image" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		public static class Attribute 
		{
			public const string CreatedDate = "CreatedDate";
			public const string Image = "Image";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
