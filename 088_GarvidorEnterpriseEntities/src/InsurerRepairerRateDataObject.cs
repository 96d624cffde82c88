/*
 * Copies an InsurerRepairerRate's identity and repairer type into a serializable object and back.
 * Only these two values are read from or written to the entity.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InsurerRepairerRateDataObject
	{
		public InsurerRepairerRateDataObject(InsurerRepairerRate copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// When the source's RepairerType is null, m_RepairerType keeps
			// default(RepairerTypeEnum), the value 0, and CopyBack later writes that 0 onto the
			// target.
			if(!copyFrom.IsNull.RepairerType) m_RepairerType = copyFrom.RepairerType;
		}

		public InsurerRepairerRateDataObject() {}

		public void CopyBack(InsurerRepairerRate copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.RepairerType = m_RepairerType;
		}

		public System.Guid OBID
		{
			get
			{
				return m_OBID ;
			}
			set
			{
				m_OBID = value ;
			}
		}
		private System.Guid m_OBID = System.Guid.Empty ;

		public RepairerTypeEnum RepairerType
		{
			get
			{
				return m_RepairerType ;
			}
			set
			{
				m_RepairerType = value ;
			}
		}
		private RepairerTypeEnum m_RepairerType ;
	} //end of data object
}
