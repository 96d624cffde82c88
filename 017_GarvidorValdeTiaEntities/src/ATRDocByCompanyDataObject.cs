/*
 * Holds a per-company document setting as a serializable copy of an ATRDocByCompanyDataObject's
 * entity, ATRDocByCompany: a business-role key with Enabled and Mandatory flags. The entity
 * constructor reads values in, and CopyBack writes them out to an entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRDocByCompanyDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private bool m_Enabled;
		private bool m_Mandatory;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRDocByCompanyDataObject(ATRDocByCompany copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Fields flagged null on the entity are skipped and keep their defaults: Guid.Empty
			// for the key and false for both flags.
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
			if (!copyFrom.IsNull.Mandatory) m_Mandatory = copyFrom.Mandatory;
		}

		public ATRDocByCompanyDataObject()
		{
		}

		/// <summary>
		/// Writes every field, so an AeeBusRole_FK that was null on load comes back as Guid.Empty.
		/// </summary>
		public void CopyBack(ATRDocByCompany copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.Enabled = m_Enabled;
			copyTo.Mandatory = m_Mandatory;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public bool Enabled
		{
			get{ return m_Enabled; }
			set{ m_Enabled = value;}
		}

		public bool Mandatory
		{
			get{ return m_Mandatory; }
			set{ m_Mandatory = value;}
		}

	}
}
