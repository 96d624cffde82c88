/*
 * Copies an AmEqGroup record's description and integer group code, skipping values the record
 * marks null. CopyBack writes both back, together with the identifier.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AmEqGroupDataObject
	[Serializable()]
	public class AmEqGroupDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_Description;
		/// <summary>
		/// An unset source code leaves 0 here, and CopyBack then writes it as a real code of 0.
		/// </summary>
		private int m_GroupCode;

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
		#region GroupCode

		public int GroupCode
		{
			get { return m_GroupCode ; }
			set { m_GroupCode = value; }
		}
		#endregion

		#region Constructors
		public AmEqGroupDataObject(AmEqGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.GroupCode) m_GroupCode = copyFrom.GroupCode;
		}

		public AmEqGroupDataObject()
		{
		}
		#endregion

		public void CopyBack(AmEqGroup copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.GroupCode = m_GroupCode;
		}
	}
	#endregion
}
