/*
 * Serializable copy of an ATRSOPhComLink entity that carries only its key: the OBID is read from
 * the entity, and CopyBack writes it to OID.OBID.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOPhComLinkDataObject
	{

		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOPhComLinkDataObject(ATRSOPhComLink copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public ATRSOPhComLinkDataObject()
		{
		}

		public void CopyBack(ATRSOPhComLink copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
