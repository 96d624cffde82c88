/*
 * Serializable copy of an ATRSOInventory entity that carries only its key, read from the entity's
 * OBID and written back to its OID.OBID.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOInventoryDataObject
	{

		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOInventoryDataObject(ATRSOInventory copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public ATRSOInventoryDataObject()
		{
		}

		public void CopyBack(ATRSOInventory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
