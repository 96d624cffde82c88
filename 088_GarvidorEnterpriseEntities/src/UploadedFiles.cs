/*
 * Holds one uploaded file, with its name, a description, the raw bytes and an upload date, plus a
 * link to an AeeBusRole through the Uploader association. The constructor registers the attributes
 * and then wraps them in UploadedFilesIsNull; the properties access them by name.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the UploadedFiles business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "UPLDFI" )]
	[Association( "Uploader", "AeeBusRole", 1, AggregationType.Composition, true )]	
	public class UploadedFiles : DocumentEntity
	{
	private UploadedFilesIsNull m_IsNull;
	public UploadedFilesIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		private void InitialiseAttributes()
		{
			// Description is a string registered with length 0, unlike FileName, which is
			// registered with 1024.
			base.AddAttributeInfo("Description", 0, typeof(string));
			base.AddAttributeInfo("FileData", 0, typeof(byte[]));
			base.AddAttributeInfo("FileName", 1024, typeof(string));
			base.AddAttributeInfo("Upload_Date", 0, typeof(DateTime));
			}
		#endregion

		#region Constructors
		public UploadedFiles()
		{
			InitialiseAttributes();
			m_IsNull = new UploadedFilesIsNull( Attributes );
		}
		#endregion

		#region Attributes

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public byte[] FileData
		{
			get { return Attributes["FileData"].Value as byte[]; }
			set { Attributes["FileData"].Value = value; }
		}

		public string FileName
		{
			get { return Attributes["FileName"].Value as string; }
			set { Attributes["FileName"].Value = value; }
		}

		/// <summary>
		/// Unboxed with (DateTime), so reading before a date has been stored throws if the entry is
		/// null.
		/// </summary>
		public DateTime Upload_Date
		{
			get { return (DateTime)Attributes["Upload_Date"].Value; }
			set { Attributes["Upload_Date"].Value = value; }
		}
		#endregion

		#region Associated

		public AeeBusRole Uploader
		{
			// The getter casts the association's AsObject to AeeBusRole; the setter does not
			// assign directly but passes the value to Replace on the association's list form.
			get { return (AeeBusRole)Associated["Uploader"].AsObject; }
			set { Associated["Uploader"].AsList.Replace( value ); }
		}
		#endregion

	#region Static metadata definitions
		public static class Association
		{
			public const string Uploader = "Uploader";
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string FileData = "FileData";
			public const string FileName = "FileName";
			public const string Upload_Date = "Upload_Date";
		}
#endregion
	}
	#endregion
}
