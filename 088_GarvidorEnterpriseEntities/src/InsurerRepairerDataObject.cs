/*
 * Moves an InsurerRepairer's identity and client code between the entity and a serializable copy.
 * The constructor reads them, skipping a null ClientCode, and CopyBack writes both back.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InsurerRepairerDataObject
	{
		public InsurerRepairerDataObject(InsurerRepairer copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.ClientCode) m_ClientCode = copyFrom.ClientCode;
		}

		public InsurerRepairerDataObject() {}

		public void CopyBack(InsurerRepairer copyTo)
		{
			// The identity is written through copyTo.OID. ClientCode is then assigned even when
			// null, which clears any value copyTo held.
			copyTo.OID.OBID = m_OBID;
			
			copyTo.ClientCode = m_ClientCode;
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

		public string ClientCode
		{
			get
			{
				return m_ClientCode ;
			}
			set
			{
				m_ClientCode = value ;
			}
		}
		private string m_ClientCode ;
	} //end of data object
}
