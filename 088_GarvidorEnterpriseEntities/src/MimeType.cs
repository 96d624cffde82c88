/*
 * Describes one file content type: its type and subtype, the combined full type, file extensions,
 * a description and a PermitDefault flag. The constructor registers the six slots with their
 * sizes, then builds the IsNull helper over them, and each property reads or writes one slot by
 * key. Two associations are declared on the class, but no linked record is exposed through a
 * property.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MIMETP
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MIMETP","DSL_NET")]
    [Association("MimeType", "AttachmentHeader", 1, AggregationType.Composite, false)]
    [Association("MimeType", "AttachmentPermissions", 1, AggregationType.Composite, false)]
	public class MimeType : DocumentEntity
	{	
        private MimeTypeIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MimeTypeIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// Sizes are Description 1024, Extension 512, Type 128, and FullType and SubType 64.
			// PermitDefault is a bool and passes 0.
			base.AddAttributeInfo("Description",1024,typeof(string));
			base.AddAttributeInfo("Extension",512,typeof(string));
			base.AddAttributeInfo("FullType",64,typeof(string));
			base.AddAttributeInfo("PermitDefault",0,typeof(bool));
			base.AddAttributeInfo("SubType",64,typeof(string));
			base.AddAttributeInfo("Type",128,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MimeType()
		{
			InitialiseAttributes();
			m_IsNull	= new MimeTypeIsNull(base.Attributes);
		}

		/// <summary>
		/// Description
		/// </summary>
		/// <returns>String Type</returns>
		public string Description
		{
			get { return base.Attributes["Description"].Value as string; }
			set { base.Attributes["Description"].Value = value; }
		}
 

		/// <summary>
		/// Extension
		/// </summary>
		/// <returns>String Type</returns>
		public string Extension
		{
			// Returned as one stored string, and null when the slot is empty.
			get { return base.Attributes["Extension"].Value as string; }
			set { base.Attributes["Extension"].Value = value; }
		}
 

		/// <summary>
		/// FullType
		/// </summary>
		/// <returns>String Type</returns>
		public string FullType
		{
			// Nothing here builds FullType from Type and SubType; each of the three is set on its
			// own.
			get { return base.Attributes["FullType"].Value as string; }
			set { base.Attributes["FullType"].Value = value; }
		}
 

		/// <summary>
		/// PermitDefault
		/// </summary>
		/// <returns>Boolean Type</returns>
		public bool PermitDefault
		{
			// This is an unboxing cast, so a null slot throws rather than reading as false.
			get { return (bool)base.Attributes["PermitDefault"].Value;}
			set { base.Attributes["PermitDefault"].Value = value; }
		}

		/// <summary>
		/// SubType
		/// </summary>
		/// <returns>String Type</returns>
		public string SubType
		{
			get { return base.Attributes["SubType"].Value as string; }
			set { base.Attributes["SubType"].Value = value; }
		}
 

		/// <summary>
		/// Type
		/// </summary>
		/// <returns>String Type</returns>
		public string Type
		{
			get { return base.Attributes["Type"].Value as string; }
			set { base.Attributes["Type"].Value = value; }
		}
 




		/// <summary>
		/// The new modifier hides the inherited Attribute member; each constant equals its
		/// AddAttributeInfo key.
		/// </summary>
		public new static class Attribute
		{
			public const string Description = @"Description";
			public const string Extension = @"Extension";
			public const string FullType = @"FullType";
			public const string PermitDefault = @"PermitDefault";
			public const string SubType = @"SubType";
			public const string Type = @"Type";
		}

	}
}
