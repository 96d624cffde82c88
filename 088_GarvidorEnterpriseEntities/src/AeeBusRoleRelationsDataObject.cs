/*
 * Carries an AeeBusRoleRelations record's identifier, two flags and relation type in a
 * serializable object, filled from a record and written back with CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRoleRelationsDataObject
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
		
		private bool m_CanSeeUserFilters;
		private bool m_IsAdministrator;
		private string m_RelType;
		
		/// <summary>
		/// Each field is read only when it is not flagged null, so null flags stay false and a null
		/// RelType stays null.
		/// </summary>
		public AeeBusRoleRelationsDataObject(AeeBusRoleRelations copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CanSeeUserFilters)
				m_CanSeeUserFilters = copyFrom.CanSeeUserFilters;
			if (!copyFrom.IsNull.IsAdministrator)
				m_IsAdministrator = copyFrom.IsAdministrator;
			if (!copyFrom.IsNull.RelType)
				m_RelType = copyFrom.RelType;
		}
		
		public AeeBusRoleRelationsDataObject()
		{
		}

		/// <summary>
		/// Writes all three fields and the identifier unconditionally, so a flag that was null on
		/// the source reaches copyTo as false.
		/// </summary>
		public void CopyBack(AeeBusRoleRelations copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CanSeeUserFilters = m_CanSeeUserFilters;
			copyTo.IsAdministrator = m_IsAdministrator;
			copyTo.RelType = m_RelType;
		}

		public bool CanSeeUserFilters
		{
			get
			{
				return m_CanSeeUserFilters;
			}
			set
			{
				m_CanSeeUserFilters = value;
			}
		}
		public bool IsAdministrator
		{
			get
			{
				return m_IsAdministrator;
			}
			set
			{
				m_IsAdministrator = value;
			}
		}
		public string RelType
		{
			get
			{
				return m_RelType;
			}
			set
			{
				m_RelType = value;
			}
		}
	}
}
