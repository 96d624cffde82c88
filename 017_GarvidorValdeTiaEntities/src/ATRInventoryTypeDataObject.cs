/*
 * Serializable copy of an ATRInventoryType entity, carrying a code, a description and an Enabled
 * flag under an OBID key. The entity constructor copies the non-null fields in, and CopyBack
 * pushes all of them onto another entity.
 */
using System;
using System.ComponentModel;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRInventoryTypeDataObject
	{
		private string m_Code;
		private string m_Description;
		private bool m_Enabled;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRInventoryTypeDataObject(ATRInventoryType copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
		}

		/// <summary>
		/// Leaves OBID as Guid.Empty and every other field at its default, for callers that set the
		/// properties themselves.
		/// </summary>
		public ATRInventoryTypeDataObject()
		{
		}

		public void CopyBack(ATRInventoryType copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.Enabled = m_Enabled;
		}


		public string Code
		{
			get{ return m_Code; }
			set{ m_Code = value;}
		}

		public string Description
		{
			get{ return m_Description; }
			set{ m_Description = value;}
		}

		public bool Enabled
		{
			get{ return m_Enabled; }
			set{ m_Enabled = value;}
		}

	}
}
