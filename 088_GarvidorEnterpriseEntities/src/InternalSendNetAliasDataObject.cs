/*
 * Carries one InternalSendNetAlias row as a serializable object: a term name, the term name it
 * routes to, and its enabled flags. The constructor copies the non-null values in, and CopyBack
 * writes all three plus the identity back onto an entity.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InternalSendNetAliasDataObject
	{
		public InternalSendNetAliasDataObject(InternalSendNetAlias copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null EnabledFlags leaves m_EnabledFlags at the enum's zero value, which CopyBack
			// then writes out as if it had been set.
			if(!copyFrom.IsNull.EnabledFlags) m_EnabledFlags = copyFrom.EnabledFlags;
			if(!copyFrom.IsNull.RouteToTermName) m_RouteToTermName = copyFrom.RouteToTermName;
			if(!copyFrom.IsNull.TermName) m_TermName = copyFrom.TermName;
		}

		public InternalSendNetAliasDataObject() {}

		public void CopyBack(InternalSendNetAlias copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.EnabledFlags = m_EnabledFlags;
			copyTo.RouteToTermName = m_RouteToTermName;
			copyTo.TermName = m_TermName;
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

		public InternalSendEnabledFlagsEnum EnabledFlags
		{
			get
			{
				return m_EnabledFlags ;
			}
			set
			{
				m_EnabledFlags = value ;
			}
		}
		/// <summary>
		/// Holds the flags value exactly as given, because this class never combines or masks
		/// individual flags.
		/// </summary>
		private InternalSendEnabledFlagsEnum m_EnabledFlags ;

		public string RouteToTermName
		{
			get
			{
				return m_RouteToTermName ;
			}
			set
			{
				m_RouteToTermName = value ;
			}
		}
		private string m_RouteToTermName ;

		public string TermName
		{
			get
			{
				return m_TermName ;
			}
			set
			{
				m_TermName = value ;
			}
		}
		private string m_TermName ;
	} //end of data object
}
