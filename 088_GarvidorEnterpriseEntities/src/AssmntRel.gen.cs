/*
 * Carries one link between two assessments to and from an AssmntRel entity: a pair of Guid keys,
 * AssmntParent and AssmntChild, plus the link's own OBID. A key flagged null on the entity stays
 * Guid.Empty here, and CopyBack then writes Guid.Empty back for it.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssmntRel class
	//
	[Serializable]
	public class AssmntRelDataObject
	{
		private Guid m_OBID = Guid.Empty;
		private Guid m_AssmntChild;
		private Guid m_AssmntParent;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		public AssmntRelDataObject(AssmntRel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AssmntChild) m_AssmntChild = copyFrom.AssmntChild;
			if(!copyFrom.IsNull.AssmntParent) m_AssmntParent = copyFrom.AssmntParent;
		}
		
		public AssmntRelDataObject()
		{	
		}
		
		public void CopyBack(AssmntRel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssmntChild = m_AssmntChild;
			copyTo.AssmntParent = m_AssmntParent;
		}

		public Guid AssmntChild { get { return m_AssmntChild;  }  set { m_AssmntChild = value; } }
		public Guid AssmntParent { get { return m_AssmntParent;  }  set { m_AssmntParent = value; } }
	}
}
