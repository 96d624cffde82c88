/*
 * Carries an InternalUser's identity and NT_LOGIN_NAME between the entity and a serializable
 * object. The constructor reads them and CopyBack writes them back.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InternalUserDataObject
	{
		public InternalUserDataObject(InternalUser copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.NT_LOGIN_NAME) m_NT_LOGIN_NAME = copyFrom.NT_LOGIN_NAME;
		}

		public InternalUserDataObject() {}

		public void CopyBack(InternalUser copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			// The login name is written even when it is null, so CopyBack clears any name copyTo
			// already had if none was copied in.
			copyTo.NT_LOGIN_NAME = m_NT_LOGIN_NAME;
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

		public string NT_LOGIN_NAME
		{
			get
			{
				return m_NT_LOGIN_NAME ;
			}
			set
			{
				m_NT_LOGIN_NAME = value ;
			}
		}
		private string m_NT_LOGIN_NAME ;
	} //end of data object
}
