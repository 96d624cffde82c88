/*
 * Records which SystemEnum value owns an AttachmentHeader, as a record mapped to ATTOWN. The
 * single field is registered in the constructor before the IsNull helper wraps the collection.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseEntities.Interfaces;




	[Serializable]
	[PersistenceInfo( "OBID", "ATTOWN" )]
	[AssociationAttribute( "AttachmentOwner", "AttachmentHeader", 1, AggregationType.None, false)]
	public class AttachmentOwner : DocumentEntity

	{
		private AttachmentOwnerIsNull m_IsNull;
		public AttachmentOwnerIsNull IsNull
		{
			get { return this.m_IsNull; }
		}


		

		private void InitialiseAttributes()
		{
			// The field is stored under the name SystemOner, and the property and constant use
			// that same spelling, so all three must stay in step.
			this.AddAttributeInfo( "SystemOner", 0, typeof(SystemEnum));

		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public AttachmentOwner() : base()
		{
			this.InitialiseAttributes();
			m_IsNull = new AttachmentOwnerIsNull(this.Attributes);
		}

		#region Properties


		/// <summary>
		/// Gets or sets the SystemOner value
		/// </summary>
		public SystemEnum SystemOner
		{
			// The value is unboxed directly, so the entry must hold a boxed SystemEnum.
			get { return (SystemEnum)this.Attributes[ "SystemOner" ].Value; }
			set { this.Attributes[ "SystemOner" ].Value = value; }
		}

		
		
		#endregion Properties
		

		
			
		#region Attribute Name Constants

		
		public static class Attribute 
		{
			public const string SystemOner = "SystemOner";
		}
		
		#endregion Attribute Name Constants
		
	}

	
}
