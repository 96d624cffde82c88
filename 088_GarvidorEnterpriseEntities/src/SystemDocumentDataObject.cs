/*
 * Carries a SystemDocument record: its identity, description, file contents as bytes, file name
 * and size, System and UserType. The constructor copies each value the entity does not mark null,
 * and CopyBack writes all of them and the OBID onto a target entity. Filesize is held as a string
 * and is not derived from the length of Document.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemDocumentDataObject.
	/// </summary>
	[Serializable]
	public class SystemDocumentDataObject
	{
		/// <summary>
		/// global:: keeps System pointing at the namespace even though this class declares a System
		/// property.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		private string m_Description;
		/// <summary>
		/// The Document property returns and stores this array reference itself, so changing its
		/// bytes changes what this object holds and what CopyBack passes on.
		/// </summary>
		private byte[] m_Document;
		private string m_Filename;
		private string m_Filesize;
		private SystemEnum m_System;
		/// <summary>
		/// UserType is a plain int, so 0 stands both for a stored 0 and for a value the entity
		/// marked null.
		/// </summary>
		private int m_UserType;

		public SystemDocumentDataObject (SystemDocument copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Document) this.m_Document = copyFrom.Document;
			if (!copyFrom.IsNull.Filename) this.m_Filename = copyFrom.Filename;
			if (!copyFrom.IsNull.Filesize) this.m_Filesize = copyFrom.Filesize;
			if (!copyFrom.IsNull.System) this.m_System = copyFrom.System;
			if (!copyFrom.IsNull.UserType) this.m_UserType = copyFrom.UserType;
		}

		public SystemDocumentDataObject ()
		{
		}

		public void CopyBack(SystemDocument copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Description = this.m_Description;
			copyTo.Document = this.m_Document;
			copyTo.Filename = this.m_Filename;
			copyTo.Filesize = this.m_Filesize;
			copyTo.System = this.m_System;
			copyTo.UserType = this.m_UserType;
		}


		public string Description
		{
			get
			{
				return this.m_Description;
			}
			set
			{
				this.m_Description = value;
			}
		}

		public byte[] Document
		{
			get
			{
				return this.m_Document;
			}
			set
			{
				this.m_Document = value;
			}
		}

		public string Filename
		{
			get
			{
				return this.m_Filename;
			}
			set
			{
				this.m_Filename = value;
			}
		}

		public string Filesize
		{
			get
			{
				return this.m_Filesize;
			}
			set
			{
				this.m_Filesize = value;
			}
		}

		public SystemEnum System
		{
			get
			{
				return this.m_System;
			}
			set
			{
				this.m_System = value;
			}
		}

		public int UserType
		{
			get
			{
				return this.m_UserType;
			}
			set
			{
				this.m_UserType = value;
			}
		}


	}
}
