/*
 * Serializable copy of an ATRDocumentType entity: a code, a description and an Enabled flag, keyed
 * by OBID. Values flow in through the entity constructor and back out through CopyBack.
 */
using System;
using System.ComponentModel;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRDocumentTypeDataObject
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

		public ATRDocumentTypeDataObject(ATRDocumentType copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null Code or Description stays null here, and a null Enabled stays false.
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
		}

		public ATRDocumentTypeDataObject()
		{
		}

		public void CopyBack(ATRDocumentType copyTo)
		{
			// The key is read from copyFrom.OBID but written to copyTo.OID.OBID.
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
