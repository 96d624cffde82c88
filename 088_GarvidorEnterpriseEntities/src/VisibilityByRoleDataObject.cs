/*
 * Wraps only the key of a VisibilityByRole entity: the constructor copies its OBID and CopyBack
 * writes it to the target's OID, so no other data makes the round trip.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	#region VisibilityByRoleDataObject class *** DataObject for VisibilityByRole ***
	/// <summary>
	///		<para>For drawing relation between count of group, count of routines and count of accesses in role.</para>
	/// </summary>
	[Serializable]
	public class VisibilityByRoleDataObject
	{
		#region Primary Key

		/// <summary>
		/// The only state here; Guid.Empty until set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID 
		{ 
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		#endregion Primary Key
		#region Constructors

		public VisibilityByRoleDataObject(VisibilityByRole copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
		public VisibilityByRoleDataObject() {}

		#endregion Constructors

		public void CopyBack(VisibilityByRole copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}
	}
	#endregion VisibilityByRoleDataObject class *** DataObject for VisibilityByRole ***
}
