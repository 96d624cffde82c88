/*
 * Copies an AmEqSubGroup record's description and integer subgroup code, reading only values whose
 * IsNull flag is clear. CopyBack writes them back with the identifier.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmEqSubGroupDataObject
	[Serializable()]
	public class AmEqSubGroupDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Description;
		/// <summary>
		/// Holds no group code, so nothing here ties a subgroup to a group. An unset source value
		/// leaves 0, and CopyBack writes that 0 to the target.
		/// </summary>
		private int m_SubgroupCode;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region Description

		public string Description
		{
			get { return m_Description ; }
			set { m_Description = value; }
		}
		#endregion
		#region SubgroupCode

		public int SubgroupCode
		{
			get { return m_SubgroupCode ; }
			set { m_SubgroupCode = value; }
		}
		#endregion

		#region Constructors
		public AmEqSubGroupDataObject(AmEqSubGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.SubgroupCode) m_SubgroupCode = copyFrom.SubgroupCode;
		}

		public AmEqSubGroupDataObject()
		{
		}
		#endregion

		public void CopyBack(AmEqSubGroup copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.SubgroupCode = m_SubgroupCode;
		}
	}
	#endregion
}
