/*
 * Holds one stored blob and its creation time for an AttachmentHeader, as a record mapped to
 * ATTACC. The constructor registers both fields and builds the IsNull helper over the collection.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATTACC" )]
	[AssociationAttribute( "AttachmentContent", "AttachmentHeader", 1, AggregationType.None, false)]
	public class AttachmentContent : DocumentEntity

	{
		private AttachmentContentIsNull m_IsNull;
		public AttachmentContentIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		private void InitialiseAttributes()
		{
			this.AddAttributeInfo( "CreationDate", 0, typeof(System.DateTime));
			// The byte array is registered with 0 like the date; no size is given for it here.
			this.AddAttributeInfo( "Data", 0, typeof(System.Byte[]));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public AttachmentContent() : base()
		{
			// Registration must come before the IsNull helper receives the collection.
			this.InitialiseAttributes();
			m_IsNull = new AttachmentContentIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the CreationDate value
		/// </summary>
		public System.DateTime CreationDate
		{
			// The date is unboxed directly, so the entry must hold a DateTime.
			get { return (System.DateTime)this.Attributes[ "CreationDate" ].Value; }
			set { this.Attributes[ "CreationDate" ].Value = value; }
		}
		/// <summary>
		/// Gets or sets the Data value
		/// </summary>
		public System.Byte[] Data
		{
			// The as cast yields null when no byte array is stored, rather than throwing.
			get { return this.Attributes[ "Data" ].Value as System.Byte[]; }
			set { this.Attributes[ "Data" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		public static class Attribute 
		{
			public const string CreationDate = "CreationDate";
			public const string Data = "Data";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
