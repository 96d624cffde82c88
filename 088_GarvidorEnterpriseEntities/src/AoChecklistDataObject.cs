/*
 * Holds a checklist's identifier and description for transport; the constructor copies them from
 * an AoChecklist and CopyBack writes them back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoChecklistDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private string m_Description;

		/// <summary>
		/// A null Description stays null here, and CopyBack writes that null back.
		/// </summary>
		public AoChecklistDataObject(AoChecklist copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		public AoChecklistDataObject()
		{
		}

		public void CopyBack(AoChecklist copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Description = m_Description;
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

	}
}
