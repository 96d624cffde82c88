/*
 * Holds one UpdateDefinition record: comments, a company login code, a binary payload with its
 * size, a minimum client version, an update data type and system given as enums, a date and a
 * numeric version. The constructor registers these nine attributes and wraps them in an
 * UpdateDefinitionIsNull object, and each property reads or writes one entry by name.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the UpdateDefinition business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "UPDTDF", "LEGACY_NET" )]
	public class UpdateDefinition : DocumentEntity
	{
	private UpdateDefinitionIsNull m_IsNull;
	public UpdateDefinitionIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("Comments", 255, typeof(string));
			base.AddAttributeInfo("CompanyLoginCode", 15, typeof(string));
			// Data and DataSize are independent entries; nothing here sets DataSize from
			// Data.Length, so a caller that replaces Data must update DataSize itself if the two
			// are to agree.
			base.AddAttributeInfo("Data", 0, typeof(byte[]));
			base.AddAttributeInfo("DataSize", 0, typeof(int));
			// The client version is kept as a string of length 10, while VersionNumber below is a
			// double; no conversion between them happens in this class.
			base.AddAttributeInfo("MinClientVersion", 10, typeof(string));
			base.AddAttributeInfo("UpdateDataType", 0, typeof(UpdateDataTypeEnum));
			base.AddAttributeInfo("UpdateDate", 0, typeof(DateTime));
			base.AddAttributeInfo("UpdateSystem", 0, typeof(UpdateSystemEnum));
			base.AddAttributeInfo("VersionNumber", 0, typeof(double));
			}
		#endregion

		#region Constructors
		public UpdateDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new UpdateDefinitionIsNull( Attributes );
		}
		#endregion

		#region Attributes

		public string Comments
		{
			get { return Attributes["Comments"].Value as string; }
			set { Attributes["Comments"].Value = value; }
		}

		public string CompanyLoginCode
		{
			get { return Attributes["CompanyLoginCode"].Value as string; }
			set { Attributes["CompanyLoginCode"].Value = value; }
		}

		public byte[] Data
		{
			// Returns the stored array reference when the entry is a byte[], and null otherwise.
			get { return Attributes["Data"].Value as byte[]; }
			set { Attributes["Data"].Value = value; }
		}

		public int DataSize
		{
			get { return (int)Attributes["DataSize"].Value; }
			set { Attributes["DataSize"].Value = value; }
		}

		public string MinClientVersion
		{
			get { return Attributes["MinClientVersion"].Value as string; }
			set { Attributes["MinClientVersion"].Value = value; }
		}

		public UpdateDataTypeEnum UpdateDataType
		{
			// Enum and DateTime getters unbox directly, so a null entry throws
			// NullReferenceException on read rather than returning a default value.
			get { return (UpdateDataTypeEnum)Attributes["UpdateDataType"].Value; }
			set { Attributes["UpdateDataType"].Value = value; }
		}

		public DateTime UpdateDate
		{
			get { return (DateTime)Attributes["UpdateDate"].Value; }
			set { Attributes["UpdateDate"].Value = value; }
		}

		public UpdateSystemEnum UpdateSystem
		{
			get { return (UpdateSystemEnum)Attributes["UpdateSystem"].Value; }
			set { Attributes["UpdateSystem"].Value = value; }
		}

		public double VersionNumber
		{
			get { return (double)Attributes["VersionNumber"].Value; }
			set { Attributes["VersionNumber"].Value = value; }
		}
		#endregion

	#region Static metadata definitions
		public static class Attribute
		{
			public const string Comments = "Comments";
			public const string CompanyLoginCode = "CompanyLoginCode";
			public const string Data = "Data";
			public const string DataSize = "DataSize";
			public const string MinClientVersion = "MinClientVersion";
			public const string UpdateDataType = "UpdateDataType";
			public const string UpdateDate = "UpdateDate";
			public const string UpdateSystem = "UpdateSystem";
			public const string VersionNumber = "VersionNumber";
		}
#endregion
	}
	#endregion
}
