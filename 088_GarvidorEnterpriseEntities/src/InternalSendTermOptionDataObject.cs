/*
 * Holds an InternalSendTermOption's identity, TermName, AliasEnabledWhenOrigin and
 * AliasEnabledWhenDestination in a serializable object. The constructor copies the non-null values
 * in, and CopyBack writes all of them back.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InternalSendTermOptionDataObject
	{
		/// <summary>
		/// copyFrom must not be null, because its OBID is read before any check.
		/// </summary>
		public InternalSendTermOptionDataObject(InternalSendTermOption copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null flag in the source ends up as false, since the bool field is simply left at
			// its default. CopyBack then writes false, so null and false cannot be told apart
			// after a round trip.
			if(!copyFrom.IsNull.AliasEnabledWhenDestination) m_AliasEnabledWhenDestination = copyFrom.AliasEnabledWhenDestination;
			if(!copyFrom.IsNull.AliasEnabledWhenOrigin) m_AliasEnabledWhenOrigin = copyFrom.AliasEnabledWhenOrigin;
			if(!copyFrom.IsNull.TermName) m_TermName = copyFrom.TermName;
		}

		public InternalSendTermOptionDataObject() {}

		public void CopyBack(InternalSendTermOption copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.AliasEnabledWhenDestination = m_AliasEnabledWhenDestination;
			copyTo.AliasEnabledWhenOrigin = m_AliasEnabledWhenOrigin;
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

		public bool AliasEnabledWhenDestination
		{
			get
			{
				return m_AliasEnabledWhenDestination ;
			}
			set
			{
				m_AliasEnabledWhenDestination = value ;
			}
		}
		private bool m_AliasEnabledWhenDestination ;

		public bool AliasEnabledWhenOrigin
		{
			get
			{
				return m_AliasEnabledWhenOrigin ;
			}
			set
			{
				m_AliasEnabledWhenOrigin = value ;
			}
		}
		private bool m_AliasEnabledWhenOrigin ;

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
