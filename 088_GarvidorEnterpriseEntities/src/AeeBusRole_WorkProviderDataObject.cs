/*
 * Carries only the identifier of an AeeBusRole_WorkProvider record: the constructor reads OBID and
 * CopyBack writes it back through the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRole_WorkProviderDataObject
	{
		public Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		Guid m_OBID = Guid.Empty;
		
		public AeeBusRole_WorkProviderDataObject(AeeBusRole_WorkProvider copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
		
		public AeeBusRole_WorkProviderDataObject()
		{
		}

		public void CopyBack(AeeBusRole_WorkProvider copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
