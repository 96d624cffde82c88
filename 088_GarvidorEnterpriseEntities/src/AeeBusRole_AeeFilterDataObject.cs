/*
 * Carries an AeeBusRole_AeeFilter record's identifier and DisplayOrder in a serializable object
 * and writes them back with CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRole_AeeFilterDataObject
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
		
		private int m_DisplayOrder;
		
		/// <summary>
		/// DisplayOrder is read only when the source does not flag it null. Otherwise it stays 0,
		/// and CopyBack writes that 0.
		/// </summary>
		public AeeBusRole_AeeFilterDataObject(AeeBusRole_AeeFilter copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DisplayOrder)
				m_DisplayOrder = copyFrom.DisplayOrder;
		}
		
		public AeeBusRole_AeeFilterDataObject()
		{
		}

		public void CopyBack(AeeBusRole_AeeFilter copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DisplayOrder = m_DisplayOrder;
		}

		public int DisplayOrder
		{
			get
			{
				return m_DisplayOrder;
			}
			set
			{
				m_DisplayOrder = value;
			}
		}
	}
}
