/*
 * Carries only the identifier of an AeeBusRole_ExtraParameter record: the constructor reads its
 * OBID and CopyBack writes it into the target's OID, touching nothing else.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRole_ExtraParameterDataObject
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
		
		public AeeBusRole_ExtraParameterDataObject(AeeBusRole_ExtraParameter copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
		
		public AeeBusRole_ExtraParameterDataObject()
		{
		}

		public void CopyBack(AeeBusRole_ExtraParameter copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
