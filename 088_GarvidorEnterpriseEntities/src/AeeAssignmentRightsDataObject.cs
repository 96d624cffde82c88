/*
 * Carries an AeeAssignmentRights record's identifier and four flags in a serializable object,
 * filled from a record and written back with CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeAssignmentRightsDataObject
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
		
		private bool m_CanAssignToGroup;
		private bool m_CanAssignToSelf;
		private bool m_IncludeGroupUsers;
		private bool m_MustBeAdministrator;
		
		/// <summary>
		/// Copies each flag only when the source does not mark it null. A null flag stays false, so
		/// after construction a null flag and a false flag look the same.
		/// </summary>
		public AeeAssignmentRightsDataObject(AeeAssignmentRights copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CanAssignToGroup)
				m_CanAssignToGroup = copyFrom.CanAssignToGroup;
			if (!copyFrom.IsNull.CanAssignToSelf)
				m_CanAssignToSelf = copyFrom.CanAssignToSelf;
			if (!copyFrom.IsNull.IncludeGroupUsers)
				m_IncludeGroupUsers = copyFrom.IncludeGroupUsers;
			if (!copyFrom.IsNull.MustBeAdministrator)
				m_MustBeAdministrator = copyFrom.MustBeAdministrator;
		}
		
		public AeeAssignmentRightsDataObject()
		{
		}

		/// <summary>
		/// Writes all four flags as held, so any flag that was null on the source reaches copyTo as
		/// false.
		/// </summary>
		public void CopyBack(AeeAssignmentRights copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CanAssignToGroup = m_CanAssignToGroup;
			copyTo.CanAssignToSelf = m_CanAssignToSelf;
			copyTo.IncludeGroupUsers = m_IncludeGroupUsers;
			copyTo.MustBeAdministrator = m_MustBeAdministrator;
		}

		public bool CanAssignToGroup
		{
			get
			{
				return m_CanAssignToGroup;
			}
			set
			{
				m_CanAssignToGroup = value;
			}
		}
		public bool CanAssignToSelf
		{
			get
			{
				return m_CanAssignToSelf;
			}
			set
			{
				m_CanAssignToSelf = value;
			}
		}
		public bool IncludeGroupUsers
		{
			get
			{
				return m_IncludeGroupUsers;
			}
			set
			{
				m_IncludeGroupUsers = value;
			}
		}
		public bool MustBeAdministrator
		{
			get
			{
				return m_MustBeAdministrator;
			}
			set
			{
				m_MustBeAdministrator = value;
			}
		}
	}
}
