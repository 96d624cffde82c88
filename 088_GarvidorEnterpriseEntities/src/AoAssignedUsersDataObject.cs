/*
 * Carries the relation type of an AoAssignedUsers record plus its OBID in a serializable object.
 * The data constructor copies the relation type only when the record does not flag it null, and
 * CopyBack always writes both values to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoAssignedUsersDataObject
	{
		private AoRelationTypeEnum m_RelationType;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoAssignedUsersDataObject(AoAssignedUsers copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// If the source flags RelationType null, the field keeps the enum default of 0.
			if (!copyFrom.IsNull.RelationType) m_RelationType = copyFrom.RelationType;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoAssignedUsersDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoAssignedUsers copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.RelationType = m_RelationType;
		}
		public AoRelationTypeEnum RelationType
		{
			get { return m_RelationType; }
			set { m_RelationType = value; }
		}
	}
}
