/*
 * Serializable copy of an ATRInvByCompany entity, a per-company inventory setting with a
 * business-role key and an Enabled flag. The entity constructor fills it, and CopyBack writes it
 * to an entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRInvByCompanyDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private bool m_Enabled;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRInvByCompanyDataObject(ATRInvByCompany copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
		}

		public ATRInvByCompanyDataObject()
		{
		}

		/// <summary>
		/// Assigns both fields unconditionally, so values skipped as null on load are written back
		/// as Guid.Empty and false.
		/// </summary>
		public void CopyBack(ATRInvByCompany copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.Enabled = m_Enabled;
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

	}
}
