/*
 * Serializable copy of an AttachmentType record with its description, name, type string and
 * PermitDefault flag. The constructor takes OBID and each value that is not null. CopyBack writes
 * all of them back, with nulls becoming null strings or false.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentTypeDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		private string m_Description;
		private string m_Name;
		/// <summary>
		/// PermitDefault is only carried here. Nothing in this object applies it to
		/// AttachmentPermissionsDataObject.Permitted.
		/// </summary>
		private bool m_PermitDefault;
		private string m_Type;
		
		public AttachmentTypeDataObject(AttachmentType copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.PermitDefault) m_PermitDefault = copyFrom.PermitDefault;
			if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
		}
		
		public AttachmentTypeDataObject()
		{}
		
		/// <summary>
		/// Called on an object made by the parameterless constructor, it writes Guid.Empty, null
		/// strings and false onto the record.
		/// </summary>
		public void CopyBack(AttachmentType copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Name = m_Name;
			copyTo.PermitDefault = m_PermitDefault;
			copyTo.Type = m_Type;
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public bool PermitDefault
		{
			get { return m_PermitDefault; }
			set { m_PermitDefault = value; }
		}

		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
	}
}
