/*
 * Serializable copy of an ATRSOItemImage entity: an OBID plus an image-header key. The entity
 * constructor reads it in, and CopyBack writes it out.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOItemImageDataObject
	{
		private System.Guid m_ImageHeader_FK;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOItemImageDataObject(ATRSOItemImage copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ImageHeader_FK) m_ImageHeader_FK = copyFrom.ImageHeader_FK;
		}

		public ATRSOItemImageDataObject()
		{
		}

		public void CopyBack(ATRSOItemImage copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			// Written even when it was null on load, in which case it is Guid.Empty.
			copyTo.ImageHeader_FK = m_ImageHeader_FK;
		}


		public System.Guid ImageHeader_FK
		{
			get{ return m_ImageHeader_FK; }
			set{ m_ImageHeader_FK = value;}
		}

	}
}
