/*
 * Holds one binary payload as a persistable record. The constructor registers a single Byte[]
 * attribute named FileData, then wraps the attribute collection in the IsNull helper, and the
 * FileData property reads and writes that attribute by name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable, PersistenceInfo("OBID", "LCUPDF", "Editorial")]
	public class LocalCacheUpdateDef : DocumentEntity
	{
		//IsNull structure

		private LocalCacheUpdateDefIsNull	m_IsNull;
		public	LocalCacheUpdateDefIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			AddAttributeInfo("FileData", 0, typeof(Byte[]));
		}

		public LocalCacheUpdateDef() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new LocalCacheUpdateDefIsNull(Attributes);
		}

		//Attribute constants

		static public class Attribute
		{
			public const string FileData = "FileData";
		}

		//FileData

		public Byte[] FileData
		{
			get
			{
				// The as cast yields null when the stored value is null or is not a byte array.
				return this.Attributes[Attribute.FileData].Value as Byte[];
			}
			set
			{
				this.Attributes[Attribute.FileData].Value = value;
			}
		}
	}
}
